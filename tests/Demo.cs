using System.ComponentModel;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Rewizor_importer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The program runs on Polish systems, and the demo database of stubs/rewizor-db (started by its
/// start script) is reached as the start window reaches it.
/// </summary>
public abstract class TestyPl
{
    public const string Serwer = "127.0.0.1,54329";
    public const string Baza = "rewizor_demo";

    protected TestyPl()
    {
        CultureInfo.DefaultThreadCurrentCulture = CultureInfo.CurrentCulture = new CultureInfo("pl-PL");
    }

    protected static T Kontrolka<T>(Form form, string nazwa) where T : Control
    {
        return (T)form.Controls.Find(nazwa, true)[0];
    }

    protected static void Wywolaj(object obiekt, string metoda, params object[] argumenty)
    {
        obiekt.GetType().GetMethod(metoda, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(obiekt, argumenty);
    }

    /// <summary>
    /// Fills the start window and clicks "Połącz".
    /// </summary>
    protected static FormStarter Polacz(string nip = "demo", string haslo = null)
    {
        var form = new FormStarter();
        Kontrolka<TextBox>(form, "textBoxSerwer").Text = Serwer;
        Kontrolka<TextBox>(form, "textBoxBaza").Text = Baza;
        Kontrolka<CheckBox>(form, "checkBoxAutentykacja").Checked = haslo == null;
        Kontrolka<TextBox>(form, "textBoxUzytkownik").Text = "sa";
        Kontrolka<TextBox>(form, "textBoxHaslo").Text = haslo ?? "";
        Kontrolka<TextBox>(form, "textBoxNip").Text = nip;
        Kontrolka<TextBox>(form, "textBoxKlucz").Text = "demo";
        Wywolaj(form, "buttonPolacz_Click", null, System.EventArgs.Empty);
        return form;
    }
}
