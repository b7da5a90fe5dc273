// Stands in for the AldaVio application: makes a drawing ready for AldaVio blocks.
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace AldaVio
{
    public static class ValidateDwg
    {
        /// <summary>
        /// The layers AldaVio draws on, besides the document's defaults (layer 0, text style Standard, the line types)
        /// that the blocks of the block library (blocksPath) use.
        /// </summary>
        public static readonly string[] AldaVioLayers = { "WC_EQUIPMENT", "WC_CABLES", "WC_TEXT", "WC_TERMINALS" };

        public static void EnsureAldaVioDefaults(vdDocument doc, string blocksPath)
        {
            doc.EnsureDefaults();
            foreach (string layer in AldaVioLayers)
                if (doc.Layers.FindName(layer) == null)
                    doc.Layers.Add(layer);
        }
    }
}
