using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using AldaVio;
using AldaVio.ProjectFile.DAL;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace PelsaLin
{
    /// <summary>
    /// The rows of the Table of Contents (bound to the grid) and the settings of the table
    /// </summary>
    public class ToCItemCollection : BindingList<ToCItem>, INotifyPropertyChanged
    {
        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Constructor

        public ToCItemCollection()
        {
            Settings = new ToCSettings();
            Settings.Parent = this;
        }

        #endregion

        #region Properties

        private Workspace WorkSpace { get; set; }

        private bool scanning;
        private bool modified;

        public ToCSettings Settings { get; set; }

        /// <summary>
        /// True when the rows or the settings changed since the last save, open or scan
        /// </summary>
        public bool Modified
        {
            get { return modified; }
            set
            {
                modified = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Modified)));
            }
        }

        #endregion

        #region Methods

        public void SetWorkspace(Workspace ws)
        {
            WorkSpace = ws;
        }

        /// <summary>
        /// Fills the list with the drawings of the open project (not the excluded ones), folder by folder: one row per
        /// drawing, or (layouts) one row per layout of each drawing (a drawing without layouts gives its model)
        /// </summary>
        public void ScanDrawings(bool layouts)
        {
            if (!Commands.IsActiveProject(WorkSpace, true)) return;
            scanning = true;
            RaiseListChangedEvents = false;
            try
            {
                Clear();
                DrawingsCollection drawings = new DrawingsCollection(WorkSpace.CurrentProjectConnection);
                drawings.LoadAll();
                foreach (Drawings drw in drawings
                    .Where(d => d.ExcludeFromProject != true && !string.IsNullOrEmpty(d.DrawingPath))
                    .OrderBy(d => d.DrawingPath, StringComparer.OrdinalIgnoreCase))
                {
                    if (!layouts)
                    {
                        Add(NewItem(drw, ""));
                        continue;
                    }
                    string file = System.IO.Path.Combine(WorkSpace.CurrentProjectLocation.ProjectPath,
                        drw.DrawingPath.TrimStart('\\', '/').Replace('\\', System.IO.Path.DirectorySeparatorChar));
                    vdDocument doc = new vdDocument();
                    if (!File.Exists(file) || !doc.Open(file))
                    {
                        WorkSpace.MainForm.CommandLine.AppendHistory(string.Format("ToC: cannot open {0}", drw.DrawingPath));
                        continue;
                    }
                    if (doc.LayOuts.Count == 0)
                        Add(NewItem(drw, doc.Model.Name));
                    foreach (vdLayout layout in doc.LayOuts)
                        Add(NewItem(drw, layout.Name));
                }
            }
            finally
            {
                RaiseListChangedEvents = true;
                scanning = false;
            }
            ResetBindings();
            Modified = false;
        }

        private ToCItem NewItem(Drawings drw, string layout)
        {
            return new ToCItem
            {
                IncludeThis = true,
                Name = drw.DrawingName,
                Path = drw.DrawingPath,
                Layout = layout,
                Description = drw.DrawingLong,
                Order = Count,
                User1 = drw.User1,
                User2 = drw.User2,
                User3 = drw.User3,
                User4 = drw.User4,
                User5 = drw.User5,
                User6 = drw.User6,
                User7 = drw.User7,
                User8 = drw.User8,
                User9 = drw.User9,
                User10 = drw.User10,
                User11 = drw.User11,
                User12 = drw.User12
            };
        }

        /// <summary>
        /// A change of the rows marks the list modified
        /// </summary>
        protected override void OnListChanged(ListChangedEventArgs e)
        {
            base.OnListChanged(e);
            if (scanning || e.ListChangedType == ListChangedType.Reset) return;
            Modified = true;
        }

        #endregion
    }
}
