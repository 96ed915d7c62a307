/*
 * Holds five window-display flags, with defaults set by the constructor and an independent
 * field-by-field copy.
 */
using Velrinia.Application.WebSpiderFamily.UserInterface.Model;
using System;

namespace Velrinia.Application.WebSpiderFamily.UserInterface.Model
{
    [Serializable]
    public class ViewOptions : ICloneable
    {
        public Boolean toolbarVisible;
        public Boolean linkStructureTreeVisible;
        public Boolean contentPanelVisible;
        public Boolean statusBarVisible;
        public Boolean minimizedToSystemTray;

        /// <summary>
        /// Starts with every panel and bar visible and the window not minimized to the tray.
        /// </summary>
        public ViewOptions()
        {
            toolbarVisible = true;
            linkStructureTreeVisible = true;
            contentPanelVisible = true;
            statusBarVisible = true;
            minimizedToSystemTray = false;
        }


        /// <summary>
        /// Returns a new instance with all five flags copied; since they are plain Booleans,
        /// changing the copy leaves this object unchanged.
        /// </summary>
        public object Clone()
        {
            ViewOptions clone = new ViewOptions();

            clone.toolbarVisible = this.toolbarVisible;
            clone.linkStructureTreeVisible = this.linkStructureTreeVisible;
            clone.contentPanelVisible = this.contentPanelVisible;
            clone.statusBarVisible = this.statusBarVisible;
            clone.minimizedToSystemTray = this.minimizedToSystemTray;

            return clone;
        }
    }
}
