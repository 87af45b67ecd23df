using System;
using System.Data;

namespace BRIVIMEX.ES.EPDM.CheckInAgree
{
    /// <summary>
    /// Settings and work list of the check-in agreement: file types (TFILETYPE), the folder rules
    /// per type (TFOLDER: target path, file-name pattern, required properties) and the files to
    /// add (TFILE). Saved and read as XML by CheckInAgree.SaveEnv / LoadEnv.
    /// </summary>
    [Serializable]
    public class DsAgree : DataSet
    {
        public DsAgree()
        {
            DataSetName = "DsAgree";
            Tables.Add(new TFILETYPEDataTable());
            Tables.Add(new TFOLDERDataTable());
            Tables.Add(new TFILEDataTable());
        }

        public TFILETYPEDataTable TFILETYPE => (TFILETYPEDataTable)Tables["TFILETYPE"];
        public TFOLDERDataTable TFOLDER => (TFOLDERDataTable)Tables["TFOLDER"];
        public TFILEDataTable TFILE => (TFILEDataTable)Tables["TFILE"];

        /// <summary>An integer key numbered from 1, so that 0 can mean "none".</summary>
        private static DataColumn Key(DataTable table, string name)
        {
            DataColumn column = table.Columns.Add(name, typeof(int));
            column.AutoIncrement = true;
            column.AutoIncrementSeed = 1;
            table.PrimaryKey = new[] { column };
            return column;
        }

        public class TFILETYPEDataTable : TypedTableBase<TFILETYPERow>
        {
            public TFILETYPEDataTable() : base()
            {
                TableName = "TFILETYPE";
                Key(this, "id_typ");
                Columns.Add("Name", typeof(string));
            }

            public TFILETYPERow NewTFILETYPERow() => (TFILETYPERow)NewRow();
            protected override Type GetRowType() => typeof(TFILETYPERow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TFILETYPERow(builder);
        }

        public class TFILETYPERow : DataRow
        {
            internal TFILETYPERow(DataRowBuilder builder) : base(builder) { }
            public int id_typ { get => (int)this["id_typ"]; set => this["id_typ"] = value; }
            public string Name { get => (string)this["Name"]; set => this["Name"] = value; }
        }

        public class TFOLDERDataTable : TypedTableBase<TFOLDERRow>
        {
            public TFOLDERDataTable() : base()
            {
                TableName = "TFOLDER";
                Key(this, "id_fld");
                Columns.Add("id_typ", typeof(int));
                Columns.Add("Path", typeof(string)).DefaultValue = "";
                Columns.Add("NamePat", typeof(string)).DefaultValue = "";
                Columns.Add("Props", typeof(string)).DefaultValue = "";
            }

            public TFOLDERRow NewTFOLDERRow() => (TFOLDERRow)NewRow();
            public TFOLDERRow FindByid_fld(int id_fld) => (TFOLDERRow)Rows.Find(id_fld);
            protected override Type GetRowType() => typeof(TFOLDERRow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TFOLDERRow(builder);
        }

        public class TFOLDERRow : DataRow
        {
            internal TFOLDERRow(DataRowBuilder builder) : base(builder) { }
            public int id_fld { get => (int)this["id_fld"]; set => this["id_fld"] = value; }
            public int id_typ { get => (int)this["id_typ"]; set => this["id_typ"] = value; }
            public string Path { get => (string)this["Path"]; set => this["Path"] = value; }
            public string NamePat { get => this["NamePat"] as string; set => this["NamePat"] = value; }
            public string Props { get => this["Props"] as string ?? ""; set => this["Props"] = value; }
        }

        public class TFILEDataTable : TypedTableBase<TFILERow>
        {
            public TFILEDataTable() : base()
            {
                TableName = "TFILE";
                Key(this, "id");
                Columns.Add("id_typ", typeof(int));
                DataColumn name = Columns.Add("Name", typeof(string));
                Columns.Add("FromFld", typeof(string));
                DataColumn toFld = Columns.Add("ToFld", typeof(string));
                Columns.Add("Info", typeof(int)).DefaultValue = 0;
                Columns.Add("exist", typeof(int)).DefaultValue = 0;
                Columns.Add("result", typeof(string));
                // One file name once per target folder.
                Constraints.Add(new UniqueConstraint(new[] { name, toFld }));
            }

            public TFILERow NewTFILERow() => (TFILERow)NewRow();
            public void AddTFILERow(TFILERow row) => Rows.Add(row);
            public TFILERow FindByid(int id) => (TFILERow)Rows.Find(id);
            protected override Type GetRowType() => typeof(TFILERow);
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder) => new TFILERow(builder);
        }

        public class TFILERow : DataRow
        {
            internal TFILERow(DataRowBuilder builder) : base(builder) { }
            public int id { get => (int)this["id"]; set => this["id"] = value; }
            public int id_typ { get => (int)this["id_typ"]; set => this["id_typ"] = value; }
            public string Name { get => (string)this["Name"]; set => this["Name"] = value; }
            public string FromFld { get => (string)this["FromFld"]; set => this["FromFld"] = value; }
            public string ToFld { get => (string)this["ToFld"]; set => this["ToFld"] = value; }
            public int Info { get => (int)this["Info"]; set => this["Info"] = value; }
            public int exist { get => (int)this["exist"]; set => this["exist"] = value; }
            public string result { get => this["result"] as string; set => this["result"] = (object)value ?? DBNull.Value; }
        }
    }
}
