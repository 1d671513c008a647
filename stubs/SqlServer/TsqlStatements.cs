// SQL Server stand-in's T-SQL engine: DML (INSERT/UPDATE/DELETE/MERGE) and DDL (tables, indexes, procedures).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn
{
    sealed partial class TsqlSession
    {
        static string Text(TSqlFragment f)
        {
            return string.Concat(f.ScriptTokenStream.Skip(f.FirstTokenIndex).Take(f.LastTokenIndex - f.FirstTokenIndex + 1).Select(t => t.Text));
        }

        static string TargetName(TableReference t)
        {
            // Only the last part of the name is kept, so dbo.T and sales.T name the same table
            // here, where SQL Server keeps schemas apart.
            if (t is NamedTableReference n) return n.SchemaObject.BaseIdentifier.Value;
            if (t is VariableTableReference v) return v.Variable.Name;
            throw new TsqlError(50000, "The stand-in does not support this target: " + t.GetType().Name + ".");
        }

        string DefaultSql(TableDef td, ColumnInfo c)
        {
            if (!td.Defaults.TryGetValue(c.Name, out string d)) return "NULL";
            ScalarExpression e;
            lock (exprCache)
                if (!exprCache.TryGetValue(d, out e))
                {
                    e = new TSql160Parser(true).ParseExpression(new StringReader(d), out IList<ParseError> errs);
                    if (errs.Count > 0) throw new TsqlError(102, errs[0].Message);
                    exprCache[d] = e;
                }
            return Coerce(E(e, new Scope()), c).Sql;
        }

        string InsertHead(TableDef td, List<ColumnInfo> cols, out List<ColumnInfo> defs)
        {
            if (cols.Any(c => c.Identity) && !identityInsert.Contains(td.Name))
                throw new TsqlError(544, "Cannot insert explicit value for identity column in table '" + td.Name + "' when IDENTITY_INSERT is set to OFF.");
            defs = td.Cols.Where(c => !cols.Contains(c) && !c.Identity && td.Defaults.ContainsKey(c.Name)).ToList();
            var all = cols.Concat(defs).ToList();
            return "INSERT INTO " + Q(td.Name) + (all.Count > 0 ? " (" + string.Join(", ", all.Select(c => Q(c.Name))) + ")" : "");
        }

        string InsertSql(InsertSpecification spec, Scope sc, string with)
        {
            TableDef td = Table(TargetName(spec.Target));
            var cols = spec.Columns.Count > 0
                ? spec.Columns.Select(c => { string n = c.MultiPartIdentifier.Identifiers.Last().Value; return td.Col(n) ?? throw new TsqlError(207, "Invalid column name '" + n + "'."); }).ToList()
                : td.Cols.Where(c => !c.Identity).ToList();
            string head = InsertHead(td, cols, out var defs);
            switch (spec.InsertSource)
            {
                case ValuesInsertSource v:
                    {
                        if (v.IsDefaultValues) return with + (defs.Count == 0 ? "INSERT INTO " + Q(td.Name) + " DEFAULT VALUES" : head + " VALUES (" + string.Join(", ", defs.Select(d => DefaultSql(td, d))) + ")");
                        var rows = v.RowValues.Select(r =>
                        {
                            if (r.ColumnValues.Count > cols.Count) throw new TsqlError(110, "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                            if (r.ColumnValues.Count < cols.Count) throw new TsqlError(109, "There are more columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                            return "(" + string.Join(", ", r.ColumnValues.Select((e, i) => e is DefaultLiteral ? DefaultSql(td, cols[i]) : Coerce(E(e, sc), cols[i]).Sql).Concat(defs.Select(d => DefaultSql(td, d)))) + ")";
                        });
                        return with + head + " VALUES " + string.Join(", ", rows);
                    }
                case SelectInsertSource s:
                    {
                        var shape = new List<ColumnInfo>();
                        string q = Query(s.Select, sc, shape);
                        bool known = shape.All(c => c != null);
                        if (known && shape.Count != cols.Count)
                            throw new TsqlError(shape.Count < cols.Count ? 120 : 121, "The select list for the INSERT statement contains " + (shape.Count < cols.Count ? "fewer" : "more") + " items than the insert list. The number of SELECT values must match the number of INSERT columns.");
                        if (known && defs.Count == 0 && !shape.Where((c, i) => Needs((int)c.Type < 0 ? null : c, cols[i])).Any())
                            return with + head + " " + q;
                        var names = cols.Select((c, i) => "c" + (i + 1)).ToList();
                        string w = (with.Length > 0 ? with.TrimEnd() + ", " : "WITH ") + "__src(" + string.Join(", ", names) + ") AS (" + q + ") ";
                        var sel = cols.Select((c, i) => Coerce(new Tx(names[i], known && (int)shape[i].Type >= 0 ? shape[i] : null), c).Sql).Concat(defs.Select(d => DefaultSql(td, d)));
                        return w + head + " SELECT " + string.Join(", ", sel) + " FROM __src";
                    }
                default: throw new TsqlError(50000, "The stand-in does not support INSERT ... EXEC.");
            }
        }

        string Sets(IList<SetClause> clauses, TableDef td, Scope sc, string qual)
        {
            return string.Join(", ", clauses.Select(k =>
            {
                var a = k as AssignmentSetClause;
                if (a?.Column == null) throw new TsqlError(50000, "The stand-in does not support this SET clause.");
                string cn = a.Column.MultiPartIdentifier.Identifiers.Last().Value;
                ColumnInfo c = td.Col(cn) ?? throw new TsqlError(207, "Invalid column name '" + cn + "'.");
                if (c.Identity) throw new TsqlError(8102, "Cannot update identity column '" + c.Name + "'.");
                Tx v = E(a.NewValue, sc);
                if (a.AssignmentKind != AssignmentKind.Equals) v = Bin(a.AssignmentKind, new Tx(Q(qual) + "." + Q(c.Name), c), v);
                return Q(c.Name) + " = " + Coerce(v, c).Sql;
            }));
        }

        string UpdateSql(UpdateSpecification u, Scope sc, string with)
        {
            string tn = TargetName(u.Target), from = null;
            Src ts = null;
            if (u.FromClause != null)
            {
                from = string.Join(", ", u.FromClause.TableReferences.Select(t => From(t, sc)));
                ts = sc.Srcs.Find(s => s.Table != null && tn.Equals(s.Alias, StringComparison.OrdinalIgnoreCase));
            }
            TableDef td = Table(ts != null ? ts.Table : tn);
            if (ts == null) sc.Srcs.Insert(0, new Src { Alias = tn, Table = td.Name, Cols = td.Cols });
            string sets, where;
            qualifyCols = ts != null;
            try
            {
                sets = Sets(u.SetClauses, td, sc, ts != null ? ts.Alias : td.Name);
                where = u.WhereClause != null ? P(u.WhereClause.SearchCondition, sc) : null;
            }
            finally
            {
                qualifyCols = false;
            }
            // TOP here takes the first n rows of the whole table by rowid and only then applies
            // the WHERE, so fewer than n rows can change, where SQL Server updates up to n rows
            // that meet the WHERE.
            if (u.TopRowFilter != null) where = (where != null ? "(" + where + ") AND " : "") + (ts != null ? Q(ts.Alias) : Q(td.Name)) + ".rowid IN (SELECT rowid FROM " + Q(td.Name) + " LIMIT " + E(u.TopRowFilter.Expression, sc).Sql + ")";
            if (ts != null)
                return with + "UPDATE " + Q(td.Name) + " AS \"__u\" SET " + sets + " FROM " + from + " WHERE \"__u\".rowid = " + Q(ts.Alias) + ".rowid" + (where != null ? " AND (" + where + ")" : "");
            return with + "UPDATE " + Q(td.Name) + " SET " + sets + (from != null ? " FROM " + from : "") + (where != null ? " WHERE " + where : "");
        }

        string DeleteSql(DeleteSpecification d, Scope sc, string with)
        {
            string tn = TargetName(d.Target), from = null;
            Src ts = null;
            if (d.FromClause != null)
            {
                from = string.Join(", ", d.FromClause.TableReferences.Select(t => From(t, sc)));
                ts = sc.Srcs.Find(s => s.Table != null && tn.Equals(s.Alias, StringComparison.OrdinalIgnoreCase));
            }
            TableDef td = Table(ts != null ? ts.Table : tn);
            if (ts == null) sc.Srcs.Insert(0, new Src { Alias = tn, Table = td.Name, Cols = td.Cols });
            string where = d.WhereClause != null ? " WHERE " + P(d.WhereClause.SearchCondition, sc) : "";
            string lim = d.TopRowFilter != null ? " LIMIT " + E(d.TopRowFilter.Expression, sc).Sql : "";
            string t = Q(td.Name);
            if (ts != null) return with + "DELETE FROM " + t + " WHERE rowid IN (SELECT " + Q(ts.Alias) + ".rowid FROM " + from + where + lim + ")";
            if (from != null) return with + "DELETE FROM " + t + " WHERE EXISTS (SELECT 1 FROM " + from + where + ")";
            if (lim.Length > 0) return with + "DELETE FROM " + t + " WHERE rowid IN (SELECT rowid FROM " + t + where + lim + ")";
            return with + "DELETE FROM " + t + where;
        }

        void Merge(MergeStatement m)
        {
            var spec = m.MergeSpecification;
            TableDef td = Table(TargetName(spec.Target));
            string ta = spec.TableAlias?.Value ?? (spec.Target as NamedTableReference)?.Alias?.Value ?? td.Name, t = Q(td.Name);
            // Each WHEN clause runs as its own statement, in the order MATCHED, NOT MATCHED BY
            // SOURCE, NOT MATCHED, and sees what the earlier ones changed, so a row can meet more
            // than one clause (a target row deleted by WHEN MATCHED lets WHEN NOT MATCHED insert
            // its source row), where SQL Server applies at most one clause per row against the
            // rows as they stood before the MERGE; an OUTPUT clause is not read.
            var clauses = spec.ActionClauses.OrderBy(c => c.Condition == MergeCondition.Matched ? 0 : c.Condition == MergeCondition.NotMatchedBySource ? 1 : 2).ToList();
            long total = Atomic(() =>
            {
                long n = 0;
                foreach (MergeActionClause c in clauses)
                {
                    args = new List<object>();
                    var sc = new Scope();
                    string w = WithCtes(m.WithCtesAndXmlNamespaces, sc);
                    sc.Srcs.Add(new Src { Alias = ta, Table = td.Name, Cols = td.Cols });
                    string src = From(spec.TableReference, sc), on = P(spec.SearchCondition, sc);
                    string cond = c.SearchCondition != null ? P(c.SearchCondition, sc) : null, sql;
                    // A target row that matches several source rows raises no error here, where
                    // SQL Server raises error 8672; the UPDATE ... FROM uses one of the matches.
                    if (c.Condition == MergeCondition.Matched)
                        sql = c.Action is UpdateMergeAction ua
                            ? w + "UPDATE " + t + " AS " + Q(ta) + " SET " + Sets(ua.SetClauses, td, sc, ta) + " FROM " + src + " WHERE " + on + (cond != null ? " AND " + cond : "")
                            : w + "DELETE FROM " + t + " WHERE rowid IN (SELECT " + Q(ta) + ".rowid FROM " + t + " AS " + Q(ta) + " INNER JOIN " + src + " ON " + on + (cond != null ? " WHERE " + cond : "") + ")";
                    else if (c.Condition == MergeCondition.NotMatchedBySource)
                    {
                        string none = "NOT EXISTS (SELECT 1 FROM " + src + " WHERE " + on + ")" + (cond != null ? " AND " + cond : "");
                        sql = c.Action is UpdateMergeAction ua
                            ? w + "UPDATE " + t + " AS " + Q(ta) + " SET " + Sets(ua.SetClauses, td, sc, ta) + " WHERE " + none
                            : w + "DELETE FROM " + t + " WHERE rowid IN (SELECT " + Q(ta) + ".rowid FROM " + t + " AS " + Q(ta) + " WHERE " + none + ")";
                    }
                    else
                    {
                        var ia = (InsertMergeAction)c.Action;
                        var cols = ia.Columns.Count > 0 ? ia.Columns.Select(x => td.Col(x.MultiPartIdentifier.Identifiers.Last().Value) ?? throw new TsqlError(207, "Invalid column name '" + x.MultiPartIdentifier.Identifiers.Last().Value + "'.")).ToList() : td.Cols.Where(x => !x.Identity).ToList();
                        string head = InsertHead(td, cols, out var defs);
                        var row = ((ValuesInsertSource)ia.Source).RowValues[0].ColumnValues;
                        var vals = row.Select((e, i) => e is DefaultLiteral ? DefaultSql(td, cols[i]) : Coerce(E(e, sc), cols[i]).Sql).Concat(defs.Select(d => DefaultSql(td, d)));
                        sql = w + head + " SELECT " + string.Join(", ", vals) + " FROM " + src + " WHERE NOT EXISTS (SELECT 1 FROM " + t + " AS " + Q(ta) + " WHERE " + on + ")" + (cond != null ? " AND " + cond : "");
                    }
                    n += Run(sql, args, false).Changes;
                }
                return n;
            });
            Done(total);
        }

        // ---- DDL ----
        static string Decl(ColumnInfo c, bool notNull = true)
        {
            return Q(c.Name) + " " + Tsql.Affinity(c) + (Tsql.CatOf(c) == Cat.Str || Tsql.CatOf(c) == Cat.Guid ? " COLLATE TSQL" : "") + (notNull && !c.Nullable && !c.Identity ? " NOT NULL" : "");
        }

        void CreateTableSql(TableDef td, List<string> pk = null, List<List<string>> uniques = null)
        {
            var parts = td.Cols.Select(c => Decl(c)).ToList();
            if (pk != null && pk.Count > 0) parts.Add("PRIMARY KEY (" + string.Join(", ", pk.Select(Q)) + ")");
            foreach (var u in uniques ?? new List<List<string>>()) parts.Add("UNIQUE (" + string.Join(", ", u.Select(Q)) + ")");
            X("CREATE " + (td.Temp ? "TEMP " : "") + "TABLE " + Q(td.Name) + " (" + string.Join(", ", parts) + ")");
            SaveTable(td, true);
            td.Id = td.Temp ? tempId-- : (long)Scalar("SELECT id FROM __tsql_obj WHERE name = ?1", td.Name);
            IdentSetup(td);
        }

        ColumnInfo ColDef(ColumnDefinition cd, TableDef td, List<string> pk, List<List<string>> uniques)
        {
            ColumnInfo c = Tsql.Copy(TypeOf(cd.DataType ?? throw new TsqlError(50000, "The stand-in does not support computed columns."), false), cd.ColumnIdentifier.Value);
            c.Nullable = true;
            if (cd.IdentityOptions != null)
            {
                c.Identity = true;
                c.Nullable = false;
                // More than one IDENTITY column is accepted here, the last one's seed and
                // increment winning, where SQL Server allows only one per table.
                if (cd.IdentityOptions.IdentitySeed != null) td.Seed = (long)Tsql.Dbl(Eval(cd.IdentityOptions.IdentitySeed, null));
                if (cd.IdentityOptions.IdentityIncrement != null) td.Inc = (long)Tsql.Dbl(Eval(cd.IdentityOptions.IdentityIncrement, null));
            }
            if (cd.DefaultConstraint != null) td.Defaults[c.Name] = Text(cd.DefaultConstraint.Expression);
            // Only NULL, NOT NULL, UNIQUE, PRIMARY KEY and DEFAULT take effect; CHECK and FOREIGN
            // KEY constraints, here and at table level, pass without error and are never enforced,
            // unlike SQL Server.
            foreach (ConstraintDefinition k in cd.Constraints)
            {
                if (k is NullableConstraintDefinition n) c.Nullable = n.Nullable;
                else if (k is UniqueConstraintDefinition u)
                {
                    // A later PRIMARY KEY, on a column or on the table, replaces an earlier one
                    // here, where SQL Server rejects a table with two.
                    if (u.IsPrimaryKey) { pk.Clear(); pk.Add(c.Name); c.Nullable = false; }
                    else uniques.Add(new List<string> { c.Name });
                }
                else if (k is DefaultConstraintDefinition d) td.Defaults[c.Name] = Text(d.Expression);
            }
            return c;
        }

        void CreateTable(string name, TableDefinition def)
        {
            if (FindTable(name) != null) throw new TsqlError(2714, "There is already an object named '" + name + "' in the database.");
            var td = new TableDef { Name = name, Temp = name.StartsWith("#") || name.StartsWith("@") };
            var pk = new List<string>();
            var uniques = new List<List<string>>();
            foreach (ColumnDefinition cd in def.ColumnDefinitions)
            {
                ColumnInfo c = ColDef(cd, td, pk, uniques);
                if (td.Col(c.Name) != null) throw new TsqlError(2705, "Column names in each table must be unique. Column name '" + c.Name + "' in table '" + name + "' is specified more than once.");
                td.Cols.Add(c);
            }
            foreach (ConstraintDefinition k in def.TableConstraints)
            {
                if (k is UniqueConstraintDefinition u)
                {
                    var cols = u.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
                    if (u.IsPrimaryKey) { pk = cols; foreach (string cn in cols) if (td.Col(cn) != null) td.Col(cn).Nullable = false; }
                    else uniques.Add(cols);
                }
                else if (k is DefaultConstraintDefinition d && d.Column != null) td.Defaults[d.Column.Value] = Text(d.Expression);
            }
            Atomic(() => { CreateTableSql(td, pk, uniques); return 0; });
        }

        void AlterAdd(AlterTableAddTableElementStatement a)
        {
            TableDef td = Table(a.SchemaObjectName.BaseIdentifier.Value);
            Atomic(() =>
            {
                // These lists, filled by ColDef from column-level constraints, are not read
                // afterwards, so a new column declared UNIQUE or PRIMARY KEY gets no index, unlike
                // SQL Server.
                var pk = new List<string>();
                var uniques = new List<List<string>>();
                foreach (ColumnDefinition cd in a.Definition.ColumnDefinitions)
                {
                    ColumnInfo c = ColDef(cd, td, pk, uniques);
                    if (td.Col(c.Name) != null) throw new TsqlError(2705, "Column names in each table must be unique. Column name '" + c.Name + "' in table '" + td.Name + "' is specified more than once.");
                    if (c.Identity) throw new TsqlError(50000, "The stand-in does not support adding an identity column.");
                    bool hasDefault = td.Defaults.ContainsKey(c.Name);
                    string decl = Decl(c, false);
                    if (!c.Nullable)
                    {
                        if (hasDefault) { args = new List<object>(); decl += " NOT NULL DEFAULT " + Lit(Scalar("SELECT " + DefaultSql(td, c), args)); }
                        else if (Scalar("SELECT 1 FROM " + Q(td.Name) + " LIMIT 1") != null)
                            throw new TsqlError(4901, "ALTER TABLE only allows columns to be added that can contain nulls, or have a DEFAULT definition specified, or the column being added is an identity or timestamp column, or alternatively if none of the previous conditions are satisfied the table must be empty to allow addition of this column. Column '" + c.Name + "' cannot be added to non-empty table '" + td.Name + "' because it does not satisfy these conditions.");
                    }
                    X("ALTER TABLE " + Q(td.Name) + " ADD COLUMN " + decl);
                    td.Cols.Add(c);
                    if (c.Nullable && hasDefault && cd.DefaultConstraint != null && cd.DefaultConstraint.WithValues)
                    {
                        args = new List<object>();
                        Run("UPDATE " + Q(td.Name) + " SET " + Q(c.Name) + " = " + DefaultSql(td, c), args, false);
                    }
                }
                foreach (ConstraintDefinition k in a.Definition.TableConstraints)
                {
                    if (k is UniqueConstraintDefinition u)
                    {
                        var cols = u.Columns.Select(x => x.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
                        // A PRIMARY KEY added here becomes only a unique index and its columns
                        // stay nullable, where SQL Server makes a primary key and refuses nullable
                        // columns.
                        X("CREATE UNIQUE INDEX " + (td.Temp ? "temp." : "") + Q(k.ConstraintIdentifier?.Value ?? "UX_" + td.Name + "_" + string.Join("_", cols)) + " ON " + Q(td.Name) + " (" + string.Join(", ", cols.Select(Q)) + ")");
                    }
                    else if (k is DefaultConstraintDefinition d && d.Column != null) td.Defaults[d.Column.Value] = Text(d.Expression);
                }
                SaveTable(td, false);
                return 0;
            });
        }

        void AlterColumn(AlterTableAlterColumnStatement a)
        {
            TableDef td = Table(a.SchemaObjectName.BaseIdentifier.Value);
            ColumnInfo c = td.Col(a.ColumnIdentifier.Value) ?? throw new TsqlError(4924, "ALTER TABLE ALTER COLUMN failed because column '" + a.ColumnIdentifier.Value + "' does not exist in table '" + td.Name + "'.");
            if (a.DataType == null) return;
            ColumnInfo n = Tsql.Copy(TypeOf(a.DataType, false), c.Name);
            n.Identity = c.Identity;
            n.Nullable = a.AlterTableAlterColumnOption != AlterTableAlterColumnOption.NotNull && !c.Identity;
            string t = Q(td.Name), cn = Q(c.Name);
            if (!n.Nullable && Scalar("SELECT 1 FROM " + t + " WHERE " + cn + " IS NULL LIMIT 1") != null)
                throw new TsqlError(515, "Cannot insert the value NULL into column '" + c.Name + "', table '" + eng.DbName + ".dbo." + td.Name + "'; column does not allow nulls. UPDATE fails.");
            Atomic(() =>
            {
                string conv = "t_cv(" + "{0}" + ", '" + Tsql.TypeName(n) + "', NULL, '" + Tsql.TypeName(c) + "', 0)";
                if (Decl(n, false) != Decl(c, false))
                {
                    X("ALTER TABLE " + t + " RENAME COLUMN " + cn + " TO \"__old\"");
                    X("ALTER TABLE " + t + " ADD COLUMN " + Decl(n, false));
                    X("UPDATE " + t + " SET " + cn + " = " + string.Format(conv, "\"__old\""));
                    X("ALTER TABLE " + t + " DROP COLUMN \"__old\"");
                    td.Cols.Remove(c);
                    td.Cols.Add(n);
                }
                else
                {
                    if (Tsql.CatOf(n) != Tsql.CatOf(c) || n.Type == SqlType.Decimal && n.Scale < c.Scale) X("UPDATE " + t + " SET " + cn + " = " + string.Format(conv, cn));
                    td.Cols[td.Cols.IndexOf(c)] = n;
                }
                SaveTable(td, false);
                return 0;
            });
        }

        void AlterDrop(AlterTableDropTableElementStatement a)
        {
            TableDef td = Table(a.SchemaObjectName.BaseIdentifier.Value);
            Atomic(() =>
            {
                foreach (AlterTableDropTableElement el in a.AlterTableDropTableElements)
                {
                    if (el.TableElementType == TableElementType.Column)
                    {
                        ColumnInfo c = td.Col(el.Name.Value) ?? throw new TsqlError(4924, "ALTER TABLE DROP COLUMN failed because column '" + el.Name.Value + "' does not exist in table '" + td.Name + "'.");
                        X("ALTER TABLE " + Q(td.Name) + " DROP COLUMN " + Q(c.Name));
                        td.Cols.Remove(c);
                        td.Defaults.Remove(c.Name);
                    }
                    else X("DROP INDEX IF EXISTS " + Q(el.Name.Value));
                }
                SaveTable(td, false);
                return 0;
            });
        }

        void DropTable(DropTableStatement d)
        {
            foreach (SchemaObjectName o in d.Objects)
            {
                TableDef td = FindTable(o.BaseIdentifier.Value);
                if (td == null)
                {
                    if (d.IsIfExists) continue;
                    throw new TsqlError(3701, "Cannot drop the table '" + o.BaseIdentifier.Value + "', because it does not exist or you do not have permission.");
                }
                Atomic(() =>
                {
                    X("DROP TABLE " + (td.Temp ? "temp." : "") + Q(td.Name));
                    X("DELETE FROM " + td.IdentTable + " WHERE tbl = ?1", td.Name);
                    if (td.Temp) temps.Remove(td.Name);
                    else
                    {
                        X("DELETE FROM __tsql_obj WHERE name = ?1 AND type = 'U'", td.Name);
                        X("DELETE FROM __tsql_col WHERE tbl = ?1", td.Name);
                        Bump();
                    }
                    return 0;
                });
            }
        }

        void Truncate(TableDef td)
        {
            Atomic(() =>
            {
                X("DELETE FROM " + Q(td.Name));
                X("UPDATE " + td.IdentTable + " SET cur = seed, used = 0 WHERE tbl = ?1", td.Name);
                return 0;
            });
        }

        void CreateIndex(CreateIndexStatement ci)
        {
            TableDef td = Table(ci.OnName.BaseIdentifier.Value);
            var cols = ci.Columns.Select(c => Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value) + (c.SortOrder == SortOrder.Descending ? " DESC" : ""));
            // Index names share one namespace per SQLite schema, so two tables cannot both have an
            // index named IX_1 as they can in SQL Server; INCLUDE columns and a WHERE filter are
            // not read, so a filtered unique index covers every row.
            X("CREATE " + (ci.Unique ? "UNIQUE " : "") + "INDEX " + (td.Temp ? "temp." : "") + Q(ci.Name.Value) + " ON " + Q(td.Name) + " (" + string.Join(", ", cols) + ")");
        }

        void SaveProc(ProcedureStatementBody pb)
        {
            string name = pb.ProcedureReference.Name.BaseIdentifier.Value, text = Text(pb);
            bool exists = Scalar("SELECT 1 FROM __tsql_obj WHERE name = ?1 AND type = 'P'", name) != null;
            if (pb is CreateProcedureStatement && (exists || FindTable(name) != null)) throw new TsqlError(2714, "There is already an object named '" + name + "' in the database.");
            if (pb is AlterProcedureStatement && !exists) throw new TsqlError(208, "Invalid object name '" + name + "'.");
            if (exists) X("UPDATE __tsql_obj SET body = ?2 WHERE name = ?1 AND type = 'P'", name, text);
            else X("INSERT INTO __tsql_obj(name, type, body, created) VALUES (?1, 'P', ?2, ?3)", name, text, Tsql.FmtStore(DateTime.Now, SqlType.DateTime));
        }
    }
}
