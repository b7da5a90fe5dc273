// Stands in for the AldaVio application: its attribute helpers (the attribute definitions of AldaVio blocks).
using MiviTro.Geometry;
using MiviTro.Professional.vdFigures;
using MiviTro.Professional.vdObjects;
using MiviTro.Professional.vdPrimaries;

namespace AldaVio.Attributes
{
    public static class AttributeFunctions
    {
        /// <summary>
        /// Adds an attribute definition to the block: tag, default value, position (block coordinates), text height.
        /// </summary>
        public static vdAttribDef AddAttributeDef(vdDocument doc, vdBlock block, string tag, string value, gPoint position, double height, bool invisible)
        {
            vdAttribDef def = new vdAttribDef();
            def.SetUnRegisterDocument(doc);
            def.setDocumentDefaults();
            def.TagString = tag;
            def.ValueString = value ?? "";
            def.TextString = tag;
            def.InsertionPoint = position;
            def.Height = height;
            def.InVisibleMode = invisible;
            block.Entities.AddItem(def);
            return def;
        }
    }
}
