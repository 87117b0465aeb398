using System.Windows.Forms;

using CommunicationComponents.Helpers;

namespace CommonComponentsEC4.License {
  public class LicenseHelper : CommonLicenseHelper {
    /// <summary>
    /// The explicit static constructor delays creating the instance until Instance() is first
    /// called, and the runtime runs it once, so every caller shares one helper.
    /// </summary>
    private class Nested {
      internal static readonly LicenseHelper instance;

      static Nested () {
        instance = new LicenseHelper ();
      }
    }

    public static LicenseHelper Instance () {
      return Nested.instance;
    }

    public static DialogResult ShowLicenseModeDialog ( string title ) {
      return Instance ().ShowLicenseModeDialogBase ( title );
    }

    public static DialogResult ShowLicenseModeDialog ( string title, IWin32Window parent ) {
      return Instance ().ShowLicenseModeDialogBase ( title, parent );
    }

    public static DialogResult ShowLicenseModeDialog ( string title, IWin32Window parent, System.Drawing.Icon ico ) {
      return Instance () .ShowLicenseModeDialogBase ( title, parent, ico );
    }

    /// <summary>
    /// The licensing base gets the same working folder that DataHelper reports.
    /// </summary>
    public override string WorkingFolderPath { get { return CommonComponentsEC4.Data.DataHelper.WorkingFolderPath; } }
  }
}
