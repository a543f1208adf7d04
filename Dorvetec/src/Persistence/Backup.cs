/*
 * BackupSet streams whole tables into a BackupFormat and reads them back in the same shape. Backup
 * writes one block per type: a BackupTable header holding the column names, each row as an object
 * array, and a BackupTableFooter holding the row count. WriteBackupFooter writes the BackupFooter
 * that closes the stream. Restore reads header, rows and footer block by block until it meets that
 * BackupFooter. Each restored table is emptied first and then filled, either one parameterised
 * insert per row or, for an SQLQueryBuilder with ENABLE_DTINSERT, in batches of DataTable rows.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Linq;
using System.Globalization;
using Dorvetec.Terminal;
using Dorvetec.ServiceProvider;
using System.Data;
using System.Data.SqlClient;

namespace Dorvetec.Persistence
{
    class BackupSet
    {
        /// <summary>
        /// The same stream is written by Backup and WriteBackupFooter and read by Restore, so the
        /// order of objects in it is the contract between them.
        /// </summary>
        private BackupFormat backup;
        private IDB db;
        private QueryBuilder qb;
        private MetaBuilder mb;

        public BackupSet(IDB db, QueryBuilder qb, MetaBuilder mb, BackupFormat backup)
        {
            this.db = db;
            this.qb = qb;
            this.mb = mb;
            this.backup = backup;
        }

        /// <summary>
        /// Writes one table block for the type; a type backed by a view query or view type, or
        /// marked foreign, writes nothing, so Restore never sees it.
        /// </summary>
        public void Backup(Type type)
        {
            var meta = mb.Build(type);

            if (meta.viewquery != null || meta.viewtype != null)
                return;
            if (meta.foreign)
                return;

            string q = qb.BuildSelectNoLookup(type);

            // headerouted is true while the header is still pending; once it is written, every
            // path below sets it false, so a footer with the row count always follows the header.
            bool headerouted = true;
            int counter = 0;
            IDbCommand cmd;
            // When the table is empty the loop body never runs, so the header is written after the
            // loop with a null row and its fields stay null.
            if (DorvetecEnv.MultiThread)
            {
                using (cmd = db.CreateCommand(q))
                using (var e = db.ExecuteAsync(cmd))
                {
                    foreach (IRow r in e)
                    {
                        var row = r;
                        if (headerouted)
                        {
                            WriteTableHeader(type, row);
                            headerouted = false;
                        }
                        WriteRow(row);
                        counter++;
                    }
                    if (headerouted)
                    {
                        WriteTableHeader(type, null);
                        headerouted = false;
                    }
                }
            }
            else
            {
                using (cmd = db.CreateCommand(q))
                using (IDataReader r = db.ExecuteReader(cmd))
                    while (true)
                    {
                        // ProcessReaderOne returns null at the end of the reader; the header is
                        // written before the null check, so an empty table also gets a header with
                        // null fields.
                        var row = db.ProcessReaderOne(r);
                        if (headerouted)
                        {
                            WriteTableHeader(type, row);
                            headerouted = false;
                        }
                        if (row == null)
                            break;
                        WriteRow(row);
                        counter++;
                    }
            }

            if (!headerouted)
            {
                WriteTableFooter(counter);
            }
        }

        /// <summary>
        /// The field names are the first row's column names in column order, and they line up with
        /// the values that WriteRow emits; a null row leaves fields null, which RestoreTable reads
        /// as a block with no rows.
        /// </summary>
        private void WriteTableHeader(Type type, IRow row)
        {
            BackupTable bt = new BackupTable();
            // FullName is what RestoreTable later passes to mb.GetType to find the target type.
            bt.type = type.FullName;
            if (row != null)
            {
                bt.fields = new string[row.Size];
                for (int a = 0; a < bt.fields.Length; a++)
                    bt.fields[a] = row.GetColumnName(a);
            }

            backup.WriteTableHeader(bt);
        }

        /// <summary>
        /// Copies the row's values by column index into a plain array, so value a matches header
        /// field a.
        /// </summary>
        private void WriteRow(IRow irow)
        {
            object[] row = new object[irow.Size];
            for (int a = 0; a < row.Length; a++)
                row[a] = irow[a];

            backup.WriteRow(row);
        }

        private void WriteTableFooter(int count)
        {
            BackupTableFooter btf = new BackupTableFooter();
            btf.count = count;

            backup.WriteTableFooter(btf);
        }

        /// <summary>
        /// Belongs after the last Backup call, since Restore stops reading at this marker.
        /// </summary>
        public void WriteBackupFooter()
        {
            BackupFooter bf = new BackupFooter();
            backup.WriteFooter(bf);
        }

        /// <summary>
        /// Any top-level object other than BackupFooter is cast to BackupTable, so a stream that is
        /// out of order fails here with an InvalidCastException.
        /// </summary>
        public void Restore()
        {
            while (true)
            {
                object o = backup.Read();

                if (o is BackupFooter) return;

                RestoreTable((BackupTable)o);
            }
        }

        private void RestoreTable(BackupTable table)
        {
            // Maps each backed-up field name to its index in the row arrays, ignoring case; for
            // example, fields ["ID","Name"] let "name" find index 1.
            var fieldcolmap = new Dictionary<string, int>(StringComparer.OrdinalIgnoreCase);

            if (table.fields != null)
            {
                for (int a = 0; a < table.fields.Length; a++)
                    fieldcolmap[table.fields[a]] = a;
            }

            Meta meta = mb.GetType(table.type);

            // An unknown type name still has its rows read and dropped up to the table footer, so
            // the stream stays aligned for the next header.
            if (meta == null)
            {
                BackupTableFooter btf = null;
                while (btf == null)
                {
                    object o = backup.Read();
                    btf = o as BackupTableFooter;
                }
            }
            else
            {
                // The target table is emptied before anything is inserted, even when the block
                // holds no rows.
                db.ExecuteNonQuery(qb.BuildTruncate(meta.type));
                // Null fields means the table had no rows when it was backed up, so the next
                // object is its footer.
                if (table.fields == null)
                {
                    BackupTableFooter btf = (BackupTableFooter)backup.Read();
                }
                else
                {
                    // BuildInsertBulkEnd runs in the finally block below, so it follows this start
                    // statement even when an insert throws or the SQL Server path returns early.
                    db.ExecuteNonQuery(qb.BuildInsertBulkStart(meta.type));
                    try
                    {
                        // RestoreTableSQLServer reads the rest of this block, its footer included,
                        // before control returns here.
                        if ((qb is SQLQueryBuilder) && SQLQueryBuilder.ENABLE_DTINSERT)
                        {
                            RestoreTableSQLServer(table, meta);
                            return;
                        }
                        
                        {
                            // One command serves every row: its parameters are created on the
                            // first row, kept in ctab by paramname, and on later rows only their
                            // values are reset.
                            string q = qb.BuildInsertBulk(meta.type);
                            BackupTableFooter btf = null;
                            var ctab = new Dictionary<string, IDbDataParameter>();
                            using (IDbCommand cmd = db.CreateCommand(q))
                                while (btf == null)
                                {
                                    object o = backup.Read();
                                    if (o is object[])
                                    {
                                        object[] row = (object[])o;

                                        foreach (Field f in meta.fields)
                                        {
                                            // Only the type's own, writable, non-overloaded fields
                                            // are bound; a field with no column in the backup is
                                            // inserted with its defaultvalue.
                                            if (f.owner != -1) continue;
                                            if (!f.writable) continue;
                                            if (f.overloaded) continue;
                                            object val = f.defaultvalue;
                                            if (fieldcolmap.ContainsKey(f.paramname))
                                                val = row[fieldcolmap[f.paramname]];

                                            IDbDataParameter param;
                                            if (ctab.TryGetValue(f.paramname, out param))
                                            {
                                                db.SetParameter(param, val);
                                            }
                                            else
                                            {
                                                param = db.AddParameter(cmd, "@" + f.paramname, val);
                                                // Parameters for byte[] fields are set to
                                                // DbType.Binary when they are created.
                                                if (f.type == typeof(byte[])) param.DbType = System.Data.DbType.Binary;
                                                ctab[f.paramname] = param;
                                            }
                                        }
                                        
                                        db.ExecuteNonQuery(cmd);
                                    }
                                    else
                                        btf = (BackupTableFooter)o;
                                }
                        }
                    }
                    finally
                    {
                        db.ExecuteNonQuery(qb.BuildInsertBulkEnd(meta.type));
                    }
                }
            }
        }

        private void RestoreTableXml(BackupTable table, Meta meta)
        {
            StringBuilder xml = null;
            string q = qb.BuildInsertXml(meta.type);
            Task<int> doxmlinsert = null;
            BackupTableFooter btf = null;
            while (btf == null)
            {
                object o = backup.Read();
                if (o is object[])
                {
                    if (xml == null)
                    {
                        xml = new StringBuilder();
                        xml.Append("<xml>");
                    }
                    object[] row = (object[])o;

                    xml.Append("<row");
                    for (int a = 0; a < table.fields.Length; a++)
                    {
                        string name = table.fields[a];
                        object val = row[a];
                        val = db.NativeToSQL(val);
                        if (val == null || val is System.DBNull) continue;
                        xml.Append(" ");
                        xml.Append(name);
                        xml.Append("=\"");
                        string sval;
                        if (val is IFormattable) sval = ((IFormattable)val).ToString(null, CultureInfo.InvariantCulture); else sval = val.ToString();
                        sval = sval.
                            Replace("&", "&amp;").
                            Replace("'", "&apos;").
                            Replace("<", "&lt;").
                            Replace(">", "&gt;").
                            Replace("\"", "&quot;");
                        xml.Append(sval);
                        xml.Append("\"");
                    }
                    xml.Append("/>");
                }
                else
                    btf = (BackupTableFooter)o;

                if (xml != null && (btf != null || xml.Length > 1024 * 1024 * 16))
                {
                    {
                        xml.Append("</xml>");

                        if (doxmlinsert != null) doxmlinsert.Join();

                            IDbCommand cmd2 = db.CreateCommand(q);
                            cmd2.CommandTimeout = 3600;
                            var p = db.AddParameter(cmd2, "@XML", xml.ToString());
                            p.DbType = System.Data.DbType.Xml;

                            doxmlinsert = Parallel.DoAsync(delegate()
                            {
                                db.ExecuteNonQuery(cmd2);
                                db.Dispose();
                            });
                        xml = null;
                    }
                }
            }
            if (doxmlinsert != null) doxmlinsert.Join();
        }

        private void RestoreTableSQLServer(BackupTable table, Meta meta)
        {
            SQLQueryBuilder sqb = qb as SQLQueryBuilder;
             
            db.ExecuteNonQuery(sqb.BuildInsertBulkStart(meta.type));


            DataTable dt = new DataTable();

            string q = "INSERT INTO " + meta.dbtable + " (";
            Field field;

            foreach (var fieldname in table.fields)
            {
                field = meta.fields.Where(e => e.paramname == fieldname).FirstOrDefault();
                if (field == null)
                    continue;

                // A comma goes before every column but the first, which is detected by q still
                // ending in "(".
                if (!q.EndsWith("("))
                    q += ", ";
                q += field.dbname;

                dt.Columns.Add(field.dbname, field.dbtype);
            }
            q += ") SELECT * FROM @T";


            Task<int> doinsert = null;
            BackupTableFooter btf = null;
            while (btf == null)
            {
                object o = backup.Read();
                if (o is object[])
                {
                    var arr = (object[])o;
                    var vals = new List<object>();
                    // Each value is filtered by the same name test as the columns, so the array
                    // passed to Rows.Add lines up with the DataTable columns.
                    for (int a = 0; a < arr.Length; a++)
                    {
                        string fieldname = table.fields[a];
                        if (!meta.fields.Where(e => e.paramname == fieldname).Any())
                            continue;
                        vals.Add(db.NativeToSQL(arr[a]));
                    }
                    // Rows.Add is given the values of the backed-up fields that still exist in the
                    // type, in field order, with values converted by NativeToSQL.
                    dt.Rows.Add(vals.ToArray());
                }
                else
                    btf = (BackupTableFooter)o;

                // A batch is sent at the footer, or once more than 10000 rows are buffered; the
                // previous insert is joined first, so only one insert runs while the next batch
                // fills.
                if (btf != null || dt.Rows.Count > 1000 * 10)
                {
                    {
                        if (doinsert != null) doinsert.Join();

                        IDbCommand insert = db.CreateCommand(q);
                        insert.CommandTimeout = 3600;
                        // A table-valued parameter: Structured with TypeName set to meta.dbtable,
                        // so SQL Server needs a table type of that name.
                        var p = (SqlParameter)db.AddParameter(insert, "@T", dt);
                        p.SqlDbType = System.Data.SqlDbType.Structured;
                        p.TypeName = meta.dbtable;

                        doinsert = Parallel.DoAsync(delegate()
                        {
                            db.ExecuteNonQuery(insert);
                            db.Dispose();
                        });

                        // The new DataTable has the same columns as the one handed to the pending
                        // insert.
                        dt = new DataTable();
                        foreach (var fieldname in table.fields)
                        {
                            field = meta.fields.Where(e => e.paramname == fieldname).FirstOrDefault();
                            if (field == null)
                                continue;

                            dt.Columns.Add(field.dbname, field.dbtype);
                        }
                    }
                }
            }
            // The last batch must finish before the bulk-insert end statement runs.
            if (doinsert != null) doinsert.Join();

            db.ExecuteNonQuery(sqb.BuildInsertBulkEnd(meta.type));
        }
    }

    /// <summary>
    /// The header of one table block: type is the CLR FullName, and fields is null for a block
    /// without rows.
    /// </summary>
    [Serializable]
    public class BackupTable
    {
        public string type;
        public string[] fields;
    }

    [Serializable]
    public class BackupTableFooter
    {
        /// <summary>
        /// The number of rows Backup wrote; RestoreTable uses the footer only to mark where a table
        /// block ends.
        /// </summary>
        public int count;
    }

    /// <summary>
    /// An empty marker that ends the whole backup stream.
    /// </summary>
    [Serializable]
    public class BackupFooter
    {
    }
}
