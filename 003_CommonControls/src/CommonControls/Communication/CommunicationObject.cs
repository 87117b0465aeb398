using System;

namespace CommonControls.Communication
{
    public class CommunicationObject
    {
        // For events.
        public delegate void NotifyLSaveHandler(); // For events.
        public delegate void NotifyLLoadHandler(); // For events.
        public delegate void NotifyLCloseHandler(); // For events.
        public delegate void NotifyLSavedHandler(); // For events.
        public delegate void NotifyLLoadedHandler(); // For events.

        // Events.
        public event NotifyLSaveHandler NotifyLSaveEvent;
        public event NotifyLSaveHandler NotifyLAssemblyResolveSaveEvent;
        public event NotifyLLoadHandler NotifyLLoadEvent;
        public event NotifyLCloseHandler NotifyLCloseEvent;
        public event NotifyLSavedHandler NotifyLSavedEvent;
        public event NotifyLLoadedHandler NotifyLLoadedEvent;

        // Fields.
        private object data = null;
        private object assemblyResolverObject = null;
        private StartupType startupMode = StartupType.Manual;

        // Properties.
        public object DataObject
        {
            get { return data; }
            set { if (value is AssemblyResolverRequest) AssemblyResolverObject = value; else data = value; }
        }

        // Properties.
        public object AssemblyResolverObject
        {
            get { return assemblyResolverObject; }
            set { assemblyResolverObject = value; }
        }

        // Notify L assembly resolve save.
        public void NotifyLAssemblyResolveSave()
        {
            // Is there an event handler?
            if (NotifyLAssemblyResolveSaveEvent != null)
                NotifyLAssemblyResolveSaveEvent(); // Raise the event.
        }

        // Notify L save.
        public void NotifyLSave()
        {
            // Is there an event handler?
            if (NotifyLSaveEvent != null)
                NotifyLSaveEvent(); // Raise the event.
        }

        // Notify L load.
        public void NotifyLLoad()
        {
            // Is there an event handler?
            if (NotifyLLoadEvent != null)
                NotifyLLoadEvent(); // Raise the event.
        }

        // Notify L close.
        public void NotifyLClose()
        {
            // Is there an event handler?
            if (NotifyLCloseEvent != null)
                NotifyLCloseEvent(); // Raise the event.
        }

        // Notify L saved.
        public void NotifyLSaved()
        {
            // Is there an event handler?
            if (NotifyLSavedEvent != null)
                NotifyLSavedEvent(); // Raise the event.
        }

        // Notify L loaded.
        public void NotifyLLoaded()
        {
            // Is there an event handler?
            if (NotifyLLoadedEvent != null)
                NotifyLLoadedEvent(); // Raise the event.
        }

        // Properties.
        public StartupType StartupMode
        {
            get { return startupMode; }
            set { startupMode = value; }
        }

        // Properties.
        public int StartupModeInteger
        {
            // Get.
            get { return (int) startupMode; }

            // Set.
            set { startupMode = (StartupType) Enum.ToObject(typeof(StartupType), value); }
        }
    }
}
