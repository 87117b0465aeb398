using System;
using System.Collections.Generic;
using System.IO;
using Welvidex.Common.About;
using resourcesGui;

namespace Welvidex.Common
{
    public class CAboutCS:IDisposable
    {
        private AboutWnd wndContent;
        private List<pairFeatureInfo> _listFeatures;
        private List<Component> _listComponents;
        
        #region Constructor/Destructor

        public CAboutCS(int iLanguage)
        {
            //Set Global Parameters
            Globals.setLanguageParameters(iLanguage);

            //set the content
            wndContent = new AboutWnd(new CToolsLink());

            //Initialize Features and components
            _listFeatures = new List<pairFeatureInfo>();
            _listComponents = new List<Component>();
        }
        #endregion


        #region API
        public void SetApplicationName(string szApplicationName)
        {
            wndContent.SetApplicationName(szApplicationName);
        }

        public void SetBuildInfo(string szBuildNumer,string szBuildData)
        {
            wndContent.SetBuildInfo(szBuildNumer,szBuildData);
        }

        public void SetLogoPicture(string szFilenameLogo)
        {
            wndContent.SetLogoPicture(szFilenameLogo);
        }

        public void SetIcon(string szFilenameIcon)
        {
            wndContent.SetIcon(szFilenameIcon);
        }

        public void SetCopyrightContent(string szCopyright)
        {
            wndContent.SetCreditsContent(szCopyright);
        }

        public void LicenseAddFeature(string szFeature, int iFeatureVersion)
        {
            pairFeatureInfo pFeat = new pairFeatureInfo();
            pFeat.featureName = szFeature;
            pFeat.iVersionFeature =  iFeatureVersion;
            _listFeatures.Add(pFeat);
        }

        public void ClearListFeatures()
        {
            _listFeatures.Clear();
        }
        public void ClearListComponents()
        {
            _listComponents.Clear();
        }

        public void AddComponentBuildInfo(string szComponentName, int iBuildNumber, string szBuildData)
        {
            Component ci = new Component();
            ci.Name = szComponentName;
            ci.Build = iBuildNumber;
            ci.Date = szBuildData;
            _listComponents.Add(ci);
        }

        public int Show()
        {
            wndContent.SetListFeatures(_listFeatures);
            wndContent.SetListComponents(_listComponents);
            wndContent.ShowDialog();
            return 0;
        }

        #endregion

        #region IDisposable Pattern

        /// <summary>
        /// Dispose of the object, assume that this is invoked to clean up managed and unmanaged resources.
        /// NOTE: This will suppress finalization for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// This is the real implementation of the dispose method. This method should clean up all resources
        /// held by the object and unsubscribe or otherwise release references.
        /// </summary>
        /// <param name="disposing">A hint as to whether or not the object needs to clean up everything.</param>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Clean up managed references here.
                ReleaseReferences();
            }
        }

        private void ReleaseReferences()
        {
            wndContent = null;
            _listFeatures = null;
            _listComponents = null;
        }
        #endregion
 


    

    }
}

class CToolsLink : ITools
{

    public virtual string GetEulaFilename()
    {
        string dataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
        dataFolder = dataFolder + @"\Welvidex\Data\";
        return Path.Combine(dataFolder, Module1.GetFilenameEulaByLanguage());
    }

    public virtual unsafe void LaunchServerAssignemnts()
    {
        var ptr = Module1.GetCurrentInstance();
        if (ptr != null)
            Module1.LauchCustomizeLicense(ptr);
    }

}
