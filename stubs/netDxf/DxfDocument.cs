// Small working replacement for netDxf (not served by any registry), written from the program's
// callers: a drawing of layers, line types and entities, saved as an ASCII DXF file (AutoCAD 2000,
// AC1015) with the HEADER, CLASSES, TABLES, BLOCKS, ENTITIES and OBJECTS sections.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using netDxf.Entities;
using netDxf.Tables;

namespace netDxf
{
    public class DxfDocument
    {
        private readonly List<EntityObject> entities = new List<EntityObject>();

        public DxfDocument()
        {
            Layers.Add(new Layer("0"));
            Linetypes.Add(Linetype.ByLayer);
            Linetypes.Add(Linetype.ByBlock);
            Linetypes.Add(Linetype.Continuous);
        }

        /// <summary>The drawing's layers; layer "0" is always there.</summary>
        public TableCollection<Layer> Layers { get; } = new TableCollection<Layer>();

        /// <summary>The drawing's line types; the line types of layers and entities join them when saved.</summary>
        public TableCollection<Linetype> Linetypes { get; } = new TableCollection<Linetype>();

        public IReadOnlyList<EntityObject> Entities => entities;

        /// <summary>
        /// Adds the entity to the model space. Its layer joins Layers; where a layer of the same
        /// name is there already, the entity is put on that one.
        /// </summary>
        public void AddEntity(EntityObject entity)
        {
            entity.Layer = Layers.Add(entity.Layer);
            entities.Add(entity);
        }

        /// <summary>Writes the drawing to the file, replacing it; text in code page 1250.</summary>
        public void Save(string file)
        {
            File.WriteAllText(file, Write(), DxfTextWriter.CodePage);
        }

        private string Write()
        {
            foreach (Layer layer in Layers) Linetypes.Add(layer.Linetype);
            foreach (EntityObject entity in entities) Linetypes.Add(entity.Linetype);

            StringWriter body = new StringWriter();
            DxfTextWriter w = new DxfTextWriter(body);
            w.Section("CLASSES");
            w.Write(0, "ENDSEC");

            w.Section("TABLES");
            w.EmptyTable("VPORT");

            string table = w.BeginTable("LTYPE", Linetypes.Count);
            foreach (Linetype lt in Linetypes)
            {
                w.BeginRecord("LTYPE", table, "AcDbLinetypeTableRecord");
                w.Write(2, lt.Name);
                w.Write(70, 0);
                w.Write(3, lt.Description);
                w.Write(72, 65);
                w.Write(73, lt.Segments.Count);
                w.Write(40, lt.Length);
                foreach (double segment in lt.Segments)
                {
                    w.Write(49, segment);
                    w.Write(74, 0);
                }
            }
            w.Write(0, "ENDTAB");

            table = w.BeginTable("LAYER", Layers.Count);
            foreach (Layer layer in Layers)
            {
                w.BeginRecord("LAYER", table, "AcDbLayerTableRecord");
                w.Write(2, layer.Name);
                w.Write(70, 0);
                w.Write(62, AciPalette.Nearest(layer.Color));
                w.Write(6, layer.Linetype.Name);
                w.Write(370, (int)layer.Lineweight);
            }
            w.Write(0, "ENDTAB");

            table = w.BeginTable("STYLE", 1);
            w.BeginRecord("STYLE", table, "AcDbTextStyleTableRecord");
            w.Write(2, "Standard");
            w.Write(70, 0);
            w.Write(40, 0.0);
            w.Write(41, 1.0);
            w.Write(50, 0.0);
            w.Write(71, 0);
            w.Write(42, 2.5);
            w.Write(3, "txt");
            w.Write(4, "");
            w.Write(0, "ENDTAB");

            w.EmptyTable("VIEW");
            w.EmptyTable("UCS");

            table = w.BeginTable("APPID", 1);
            w.BeginRecord("APPID", table, "AcDbRegAppTableRecord");
            w.Write(2, "ACAD");
            w.Write(70, 0);
            w.Write(0, "ENDTAB");

            // The dimension style table is written empty here, whereas netDxf keeps a default
            // Standard dimension style in each document and writes it into this table.
            table = w.BeginTable("DIMSTYLE", 0);
            w.Write(100, "AcDbDimStyleTable");
            w.Write(0, "ENDTAB");

            table = w.BeginTable("BLOCK_RECORD", 2);
            string modelSpace = w.BeginRecord("BLOCK_RECORD", table, "AcDbBlockTableRecord");
            w.Write(2, "*Model_Space");
            string paperSpace = w.BeginRecord("BLOCK_RECORD", table, "AcDbBlockTableRecord");
            w.Write(2, "*Paper_Space");
            w.Write(0, "ENDTAB");
            w.Write(0, "ENDSEC");

            w.Section("BLOCKS");
            w.Block("*Model_Space", modelSpace, false);
            w.Block("*Paper_Space", paperSpace, true);
            w.Write(0, "ENDSEC");

            w.Section("ENTITIES");
            foreach (EntityObject entity in entities)
            {
                w.Write(0, entity.DxfName);
                w.Write(5, w.NewHandle());
                w.Write(330, modelSpace);
                w.Write(100, "AcDbEntity");
                w.Write(8, entity.Layer.Name);
                if (entity.Linetype != Linetype.ByLayer)
                    w.Write(6, entity.Linetype.Name);
                if (entity.Lineweight != Lineweight.ByLayer)
                    w.Write(370, (int)entity.Lineweight);
                entity.WriteGeometry(w);
            }
            w.Write(0, "ENDSEC");

            // Only the root dictionary and an empty ACAD_GROUP dictionary are written in this
            // stub, whereas netDxf also writes the ACAD_LAYOUT dictionary with the model and
            // paper-space layouts.
            w.Section("OBJECTS");
            string root = w.NewHandle();
            string groups = w.NewHandle();
            w.Write(0, "DICTIONARY");
            w.Write(5, root);
            w.Write(330, "0");
            w.Write(100, "AcDbDictionary");
            w.Write(281, 1);
            w.Write(3, "ACAD_GROUP");
            w.Write(350, groups);
            w.Write(0, "DICTIONARY");
            w.Write(5, groups);
            w.Write(330, root);
            w.Write(100, "AcDbDictionary");
            w.Write(281, 1);
            w.Write(0, "ENDSEC");
            w.Write(0, "EOF");

            StringWriter file = new StringWriter();
            DxfTextWriter h = new DxfTextWriter(file);
            h.Section("HEADER");
            h.Write(9, "$ACADVER");
            h.Write(1, "AC1015");
            h.Write(9, "$DWGCODEPAGE");
            h.Write(3, "ANSI_1250");
            h.Write(9, "$HANDSEED");
            h.Write(5, w.NewHandle());
            h.Write(0, "ENDSEC");
            file.Write(body.ToString());
            return file.ToString();
        }
    }
}
