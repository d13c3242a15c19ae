using System;
using System.Windows.Forms;

namespace StdDemo
{
  static class Program
  {
    /// <summary>
    /// Runs the dialog named by the first argument: QRCode, PDF417, Aztec or DataMatrix. No
    /// argument, or another word, runs QRCode.
    /// </summary>
    [STAThread]
    static void Main(string[] args)
    {
      switch(args.Length > 0 ? args[0] : "")
      {
        case "PDF417":
          Application.Run(new PDF417());
          break;
        case "Aztec":
          Application.Run(new Aztec());
          break;
        case "DataMatrix":
          Application.Run(new DataMatrix());
          break;
        default:
          Application.Run(new QRCode());
          break;
      }
    }
  }
}
