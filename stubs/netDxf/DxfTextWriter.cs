// Small working replacement for netDxf (not served by any registry): writes DXF group code/value
// pairs and hands out entity handles.
using System.Globalization;
using System.IO;
using System.Text;

namespace netDxf
{
    internal class DxfTextWriter
    {
        private readonly TextWriter writer;
        private int nextHandle = 1;

        internal DxfTextWriter(TextWriter writer)
        {
            this.writer = writer;
        }

        internal string NewHandle()
        {
            return (nextHandle++).ToString("X", CultureInfo.InvariantCulture);
        }

        internal void Write(int code, string value)
        {
            writer.Write(code.ToString(CultureInfo.InvariantCulture).PadLeft(3));
            writer.Write("\r\n");
            writer.Write(Encode(value));
            writer.Write("\r\n");
        }

        internal void Write(int code, int value)
        {
            Write(code, value.ToString(CultureInfo.InvariantCulture));
        }

        internal void Write(int code, double value)
        {
            Write(code, value.ToString("0.0###############", CultureInfo.InvariantCulture));
        }

        /// <summary>A point as X (code), Y (code + 10) and Z = 0 (code + 20).</summary>
        internal void WritePoint(int code, Vector2 point)
        {
            Write(code, point.X);
            Write(code + 10, point.Y);
            Write(code + 20, 0.0);
        }

        internal void Section(string name)
        {
            Write(0, "SECTION");
            Write(2, name);
        }

        /// <summary>Writes a table's head and returns its handle.</summary>
        internal string BeginTable(string name, int count)
        {
            string handle = NewHandle();
            Write(0, "TABLE");
            Write(2, name);
            Write(5, handle);
            Write(330, "0");
            Write(100, "AcDbSymbolTable");
            Write(70, count);
            return handle;
        }

        internal void EmptyTable(string name)
        {
            BeginTable(name, 0);
            Write(0, "ENDTAB");
        }

        /// <summary>Writes the head of a table record owned by the table and returns its handle.</summary>
        internal string BeginRecord(string type, string table, string subclass)
        {
            string handle = NewHandle();
            Write(0, type);
            Write(5, handle);
            Write(330, table);
            Write(100, "AcDbSymbolTableRecord");
            Write(100, subclass);
            return handle;
        }

        internal void Block(string name, string record, bool paperSpace)
        {
            Write(0, "BLOCK");
            Write(5, NewHandle());
            Write(330, record);
            Write(100, "AcDbEntity");
            if (paperSpace) Write(67, 1);
            Write(8, "0");
            Write(100, "AcDbBlockBegin");
            Write(2, name);
            Write(70, 0);
            WritePoint(10, new Vector2(0, 0));
            Write(3, name);
            Write(1, "");
            Write(0, "ENDBLK");
            Write(5, NewHandle());
            Write(330, record);
            Write(100, "AcDbEntity");
            if (paperSpace) Write(67, 1);
            Write(8, "0");
            Write(100, "AcDbBlockEnd");
        }

        /// <summary>Code page the file is written in ($DWGCODEPAGE ANSI_1250, Central European).</summary>
        internal static readonly Encoding CodePage = Encoding.GetEncoding(1250);

        /// <summary>
        /// Control characters become ^ and a letter (a new line ^J); characters the code page
        /// lacks become \U+XXXX.
        /// </summary>
        private static string Encode(string value)
        {
            StringBuilder sb = new StringBuilder(value.Length);
            foreach (char c in value)
            {
                if (c < 32)
                    sb.Append('^').Append((char)(c + 64));
                else if (c > 126 && CodePage.GetString(CodePage.GetBytes(new[] { c })) != c.ToString())
                    sb.Append("\\U+").Append(((int)c).ToString("X4", CultureInfo.InvariantCulture));
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }
    }
}
