/*
 * Declares the COM interfaces for the partner manager and a partner's phone collection, each
 * member bound to a fixed dispatch ID and called through COM. Partners can be tested for and
 * loaded by plain ID or by a key plus a KontrahentParamWyszukEnum search mode, or created empty
 * with DodajKontrahenta. Wczytaj returns an untyped dynamic object, while WczytajKontrahentaWg
 * returns a typed Kontrahent.
 */
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InsERT
{
    [ComImport]
    [DefaultMember("Element")]
    [Guid("7F1B0DB5-EF2F-4930-906E-38D58A27F913")]
    [TypeIdentifier()]
    public interface KhTelefony : _Kolekcja
    {
        /// <summary>
        /// The argument is optional, so Dodaj may be called with no value.
        /// </summary>
        [DispId(61438)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        object Dodaj([In][Optional][MarshalAs(UnmanagedType.Struct)] object Val);
    }
    [ComImport]
    [Guid("BF0A5F02-A66E-4A56-987E-AF9A8E55725D")]
    [TypeIdentifier()]
    public interface KontrahenciManager : _GTA
    {
        [DispId(61436)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool Istnieje([In][MarshalAs(UnmanagedType.Struct)] object vId);

        [DispId(61437)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.IDispatch)]
        dynamic Wczytaj([In][MarshalAs(UnmanagedType.Struct)] object Id);

        [DispId(109)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Kontrahent DodajKontrahenta();

        /// <summary>
        /// Takes the same key and search mode as WczytajKontrahentaWg, so a caller can test before
        /// loading.
        /// </summary>
        [DispId(112)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        bool IstniejeWg([In][MarshalAs(UnmanagedType.Struct)] object vId, [In] KontrahentParamWyszukEnum eKhParamWyszukiwania);

        [DispId(113)]
        [MethodImpl(MethodImplOptions.InternalCall)]
        [return: MarshalAs(UnmanagedType.Interface)]
        Kontrahent WczytajKontrahentaWg([In][MarshalAs(UnmanagedType.Struct)] object Id, [In] KontrahentParamWyszukEnum eKhParamWyszukiwania);
    }
}
