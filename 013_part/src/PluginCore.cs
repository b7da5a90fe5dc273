using System.Linq;
using MiviTro.Professional.vdCollections;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdPrimaries;

namespace Favorites
{
    public partial class PluginCore
    {
        /// <summary>
        /// the selection for a new favorite: a copy of each selected figure without the project's data (its AldaVio
        /// extended data and that of an insert's attributes), so the favorite fits any project. The drawing stays as it is.
        /// </summary>
        /// <param name="sel"></param>
        /// <returns></returns>
        private vdSelection ModifySelection(vdSelection sel)
        {
            vdSelection modSel = workSpace.ActiveDrawing.Selections.FindName("FavoritesSel");
            if (modSel == null) modSel = workSpace.ActiveDrawing.Selections.Add("FavoritesSel");
            else modSel.RemoveAll();
            foreach (vdFigure f in sel)
            {
                vdFigure copy = (vdFigure)f.Clone(workSpace.ActiveDrawing);
                StripProjectData(copy);
                if (copy is vdInsert)
                    foreach (vdAttrib att in ((vdInsert)copy).Attributes) StripProjectData(att);
                modSel.AddItem(copy, false, vdSelection.AddItemCheck.Nochecking);
            }
            return modSel;
        }
        /// <summary>
        /// removes the extended data (AldaVio records) of the object
        /// </summary>
        /// <param name="p"></param>
        private static void StripProjectData(vdPrimary p)
        {
            foreach (vdXProperty x in p.XProperties.ToList()) p.XProperties.RemoveItem(x);
        }
    }
}
