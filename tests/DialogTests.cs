using System;
using System.Drawing.Printing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using StdDemo;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each job as a person does it: start "StdDemo.exe name", type a message, press Save and decode
/// the BMP, press Print and decode the page. Needs a display and a default printer
/// (stubs/printer.sh).
/// </summary>
public class DialogTests
{
    static void SaveAndPrint(string name, string file, string message, bool largeModules = false)
    {
        var program = new Thread(() => typeof(QRCode).Assembly.EntryPoint.Invoke(null, new object[] { new[] { name } }));
        program.SetApartmentState(ApartmentState.STA);
        program.Start();
        for (int i = 0; i < 100 && Application.OpenForms.Count == 0; i++)
            Thread.Sleep(100);
        Form dialog = Application.OpenForms[0];
        var keeper = new PageKeeper();
        File.Delete(file);
        dialog.Invoke((Action)(() =>
        {
            try
            {
                // The reader may miss 2-pixel modules in a small saved symbol: 0.11 cm is picked.
                if (largeModules)
                    Symbols.Member<ComboBox>(dialog, "cbxModuleSize").SelectedIndex = 4;
                Symbols.Member<TextBox>(dialog, "txtMessage").Text = message;
                Symbols.Member<Button>(dialog, "btnSave").PerformClick();
                Symbols.Member<PrintDocument>(dialog, "printBarcode").PrintController = keeper;
                Symbols.Member<Button>(dialog, "btnPrint").PerformClick();
            }
            finally
            {
                dialog.Close();
            }
        }));
        Assert.True(program.Join(10000));
        Assert.Equal("StdDemo." + name, dialog.GetType().FullName);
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
