/*
 * Builds and shows the CustomLicense dialog, passing itself as the dialog's IGatherData source.
 * The constructor calls Module1.InitManager first. It then stores the base feature, its version
 * and the language, and only after that creates the dialog. ShowDialog just forwards to the
 * dialog. Disposing only drops the dialog reference.
 */
using System;
using System.Collections.Generic;
using resourcesGui;
using Welvidex.Protection.Managed;
using System.Windows;
using System.Runtime.InteropServices;

class WndCustomLicense : CustomLicense.IGatherData,IDisposable
{
    private CustomLicense           _dialog;
    List<CustomLicense.LicenseServerDetail>       _listLicenses;
    private string                  _BaseAppFeature;
    private int                     _VersionFeature;
    private int                     _iLanguage;

    /// <summary>
    /// Always returns the stateOptionAutoManual member whose value is 0, whatever its name.
    /// </summary>
    public virtual CustomLicense.stateOptionAutoManual GetStatusAutomatically()
    {
        return 0;
    }

    public WndCustomLicense(string BaseAppFeature, int VersionFeature, int iLanguage)
    {
        Module1.InitManager();
        _iLanguage = iLanguage;
        _BaseAppFeature = BaseAppFeature;
        _VersionFeature = VersionFeature;
        // The fields are already set at this point, so the dialog can read them through this
        // object as soon as it is built.
        _dialog = new CustomLicense(this);
    }


    public void ShowDialog()
    {
        _dialog.ShowDialog();
    }


    #region IDisposable Members

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }

    #endregion

    #region Dispose Pattern

    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            ReleaseDialog();
        }
    }

    private void ReleaseDialog()
    {
        _dialog = null;
    } 


    #endregion
}
