/*
 * Builds test inputs without going through the program's own screens. Excel.Crea turns a header
 * row and data rows into a minimal single-sheet xlsx package, and Dbf.Crea runs SQL statements
 * against a dBASE folder through the program's write path. Excel.Crea renders every row into one
 * sheetData string first, then writes the five package parts into a new zip. Dbf.Crea points the
 * static ClassParametros at the dBASE folder, runs each statement through Entorno.Graba, then puts
 * back the previous default database and connection.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Security;
using System.Text;

namespace Departamentos.Tests
{
    /// <summary>
    /// A small xlsx sheet: first row the column names, then the rows (strings inline, numbers as numbers).
    /// </summary>
    static class Excel
    {
        /// <summary>
        /// Returns the path it was given, so a call can be passed straight to a loader; each value
        /// in a row becomes one cell, in order.
        /// </summary>
        public static string Crea(string Archivo, string Hoja, string[] Columnas, params object[][] Filas)
        {
            StringBuilder Datos = new StringBuilder();
            // Cells carry no r reference, so readers place them in the order written; a null
            // writes an empty cell, which keeps later values in their own columns instead of
            // shifting them left.
            Action<object[]> Fila = Valores =>
            {
                Datos.Append("<row>");
                // Strings are written inline with XML escaping, so no shared-strings part is
                // needed; other values use the invariant culture, so 60.5 stays 60.5 and not 60,5.
                foreach (object V in Valores)
                    if (V == null) Datos.Append("<c/>");
                    else if (V is string) Datos.Append("<c t=\"inlineStr\"><is><t>" + SecurityElement.Escape((string)V) + "</t></is></c>");
                    else Datos.Append("<c><v>" + Convert.ToString(V, System.Globalization.CultureInfo.InvariantCulture) + "</v></c>");
                Datos.Append("</row>");
            };
            // The column names are written first and come out as string cells in row 1.
            Fila(Columnas);
            foreach (object[] F in Filas) Fila(F);
            // ZipArchiveMode.Create throws if the file already exists, so every call needs a new
            // path.
            using (ZipArchive Zip = ZipFile.Open(Archivo, ZipArchiveMode.Create))
            {
                Action<string, string> Parte = (Nombre, Texto) =>
                {
                    // Disposing the writer flushes and closes the entry; in Create mode only one
                    // entry may be open at a time, so the next part can't start before this.
                    using (StreamWriter W = new StreamWriter(Zip.CreateEntry(Nombre).Open())) W.Write(Texto);
                };
                // The content types declare which part is the workbook and which is the worksheet;
                // a reader finds the sheet through these and the two relationship parts.
                Parte("[Content_Types].xml", "<?xml version=\"1.0\"?><Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\"><Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/><Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/><Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Parte("_rels/.rels", "<?xml version=\"1.0\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                // The single sheet gets id rId1, which workbook.xml.rels resolves to
                // worksheets/sheet1.xml.
                Parte("xl/workbook.xml", "<?xml version=\"1.0\"?><workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships\"><sheets><sheet name=\"" + Hoja + "\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Parte("xl/_rels/workbook.xml.rels", "<?xml version=\"1.0\"?><Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\"><Relationship Id=\"rId1\" Type=\"http://schemas.openxmlformats.org/officeDocument/2006/relationships/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Parte("xl/worksheets/sheet1.xml", "<?xml version=\"1.0\"?><worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>" + Datos + "</sheetData></worksheet>");
            }
            return Archivo;
        }
    }

    /// <summary>
    /// Tables of the legacy dBASE source (the folder ConexionDbf names), written through the
    /// program's own Graba on that connection.
    /// </summary>
    static class Dbf
    {
        /// <summary>
        /// ConexionDbf is set and is not restored, so later reads of the legacy source in the same
        /// test use this folder.
        /// </summary>
        public static void Crea(string Carpeta, params string[] Sentencias)
        {
            string Origen = Path.Combine(Carpeta, "origen");
            Directory.CreateDirectory(Origen);
            ClassParametros.ConexionDbf = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + Origen + ";Extended Properties=dBASE IV;";
            // The current default mode and connection are saved so that only these writes run
            // against the dBASE folder.
            string[] Antes = { ClassParametros.BaseDatosDefecto, ClassParametros.ConexionDefecto };
            ClassParametros.BaseDatosDefecto = "Access";
            ClassParametros.ConexionDefecto = ClassParametros.ConexionDbf;
            foreach (string Sql in Sentencias) Entorno.Graba(Sql);
            // The restore runs only after every statement succeeds; a failed statement's assertion
            // throws first and leaves the swapped values in place.
            ClassParametros.BaseDatosDefecto = Antes[0];
            ClassParametros.ConexionDefecto = Antes[1];
        }
    }
}
