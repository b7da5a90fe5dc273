// Stands in for the AldaVio application: reading drawing files into blocks (its DWG layer).
using System.IO;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace AldaVio.ODA
{
    public static class DwgFiles
    {
        /// <summary>
        /// The block named after the file (its model entities), made in the document from the file when missing.
        /// </summary>
        public static vdBlock BlockFromFile(vdDocument doc, string fileName)
        {
            string name = Path.GetFileNameWithoutExtension(fileName);
            vdBlock block = doc.Blocks.FindName(name);
            if (block != null)
                return block;
            vdDocument source = new vdDocument();
            if (!source.Open(fileName))
                throw new IOException("Cannot read the drawing " + fileName);
            block = doc.Blocks.Add(name);
            foreach (vdFigure f in source.Model.Entities)
                block.Entities.AddItem((vdFigure)f.Clone(doc));
            return block;
        }
    }
}
