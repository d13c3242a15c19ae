using System;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using StdDemo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job as a person does it: start "StdDemo.exe name", type a message, press Save and decode
/// the BMP, press Print and decode the page. The dialogs run in a locale whose decimal separator
/// is a comma. Needs a display and a default printer (stubs/printer.sh).
/// </summary>
public class DialogTests
{
    /// <summary>
    /// Starts the program with the dialog's name, deletes file, uses the dialog on its own thread,
    /// then closes it.
    /// </summary>
    static void Run(string name, string file, Action<Form> use)
    {
        var program = new Thread(() => typeof(QRCode).Assembly.EntryPoint.Invoke(null, new object[] { new[] { name } }));
        program.SetApartmentState(ApartmentState.STA);
        program.Start();
        for (int i = 0; i < 100 && Application.OpenForms.Count == 0; i++)
            Thread.Sleep(100);
        Form dialog = Application.OpenForms[0];
        File.Delete(file);
        dialog.Invoke((Action)(() =>
        {
            try
            {
                // Set once the dialog runs: under Mono, a culture set before the start is lost.
                Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
                use(dialog);
            }
            finally
            {
                dialog.Close();
            }
        }));
        Assert.True(program.Join(10000));
        Assert.Equal("StdDemo." + name, dialog.GetType().FullName);
    }

    static void SaveAndPrint(string name, string file, string message, bool largeModules = false)
    {
        var keeper = new PageKeeper();
        Run(name, file, dialog =>
        {
            // The reader may miss 2-pixel modules in a small saved symbol: 0.11 cm is picked.
            if (largeModules)
                Symbols.Member<ComboBox>(dialog, "cbxModuleSize").SelectedIndex = 4;
            Symbols.Member<TextBox>(dialog, "txtMessage").Text = message;
            Symbols.Member<Button>(dialog, "btnSave").PerformClick();
            Symbols.Member<PrintDocument>(dialog, "printBarcode").PrintController = keeper;
            Symbols.Member<Button>(dialog, "btnPrint").PerformClick();
        });
        Assert.Equal(message, Symbols.Decode(Symbols.Load(file)));
        Assert.Equal(message, Symbols.Decode(keeper.Page));
    }

    [Fact]
    public void QRCodeDialogSavesAndPrintsTheMessage()
    {
        SaveAndPrint("QRCode", "c:\\temp\\QRCode.bmp", "QR Code from StdDemo");
    }

    [Fact]
    public void PDF417DialogSavesAndPrintsTheMessage()
    {
        SaveAndPrint("PDF417", "c:\\temp\\PDF417.bmp", "PDF417 from StdDemo");
    }

    [Fact]
    public void PDF417DialogTellsOfRowsThatAreNotANumberAndSavesNothing()
    {
        Form message = null;
        Run("PDF417", "c:\\temp\\PDF417.bmp", dialog =>
        {
            Symbols.Member<TextBox>(dialog, "txtRows").Text = "";
            // Closes the message box once it shows; Save waits for it.
            ThreadPool.QueueUserWorkItem(state =>
            {
                for (int i = 0; i < 100 && Application.OpenForms.Count < 2; i++)
                    Thread.Sleep(100);
                if (Application.OpenForms.Count < 2)
                    return;
                message = Application.OpenForms[1];
                message.BeginInvoke((Action)message.Close);
            });
            Symbols.Member<Button>(dialog, "btnSave").PerformClick();
        });
        Assert.NotNull(message);
        Assert.False(File.Exists("c:\\temp\\PDF417.bmp"));
    }

    [Fact]
    public void AztecDialogSavesAndPrintsTheMessage()
    {
        SaveAndPrint("Aztec", "c:\\temp\\Aztec.bmp", "Aztec from StdDemo", true);
    }

    [Fact]
    public void DataMatrixDialogSavesAndPrintsTheMessage()
    {
        SaveAndPrint("DataMatrix", "c:\\temp\\DM.bmp", "Data Matrix from StdDemo", true);
    }
}
