/*
 * Defines a typed DataSet with one table, TEMP_QUEST, whose eight columns hold a numbered
 * question, its three answer texts, the index of the right answer, the answer given and a pass
 * flag. The table's two overrides make every row it creates a TEMP_QUESTRow, so callers can read
 * RIGHT_ANSWER, ANSWER and PASS as ints instead of through the string indexer.
 */
using System;
using System.Data;

namespace ExamPlace2
{
    /* Typed DataSet of the program: TEMP_QUEST holds the ticket that NEW_EXAM2 returns,
       with the ANSWER given and whether it PASSed */
    public partial class ExPlace_DataSet : DataSet
    {
        private TEMP_QUESTDataTable tableTEMP_QUEST;

        public ExPlace_DataSet()
        {
            this.DataSetName = "ExPlace_DataSet";
            // The table is created and added once here, so the TEMP_QUEST property always returns
            // the same instance that sits in Tables.
            this.tableTEMP_QUEST = new TEMP_QUESTDataTable();
            this.Tables.Add(this.tableTEMP_QUEST);
        }

        public TEMP_QUESTDataTable TEMP_QUEST
        {
            get { return this.tableTEMP_QUEST; }
        }

        public partial class TEMP_QUESTDataTable : DataTable
        {
            public TEMP_QUESTDataTable() : base("TEMP_QUEST")
            {
                this.Columns.Add("NUM", typeof(int));
                this.Columns.Add("QUESTION", typeof(string));
                this.Columns.Add("ANSWER1", typeof(string));
                this.Columns.Add("ANSWER2", typeof(string));
                this.Columns.Add("ANSWER3", typeof(string));
                this.Columns.Add("RIGHT_ANSWER", typeof(int));
                this.Columns.Add("ANSWER", typeof(int));
                // With this default a new row that gets no PASS value reads 0 rather than DBNull,
                // so the PASS getter can cast it.
                this.Columns.Add("PASS", typeof(int)).DefaultValue = 0;
            }

            protected override Type GetRowType()
            {
                return typeof(TEMP_QUESTRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new TEMP_QUESTRow(builder);
            }
        }

        public partial class TEMP_QUESTRow : DataRow
        {
            internal TEMP_QUESTRow(DataRowBuilder rb) : base(rb)
            {
            }

            public int RIGHT_ANSWER
            {
                get { return ((int)(this["RIGHT_ANSWER"])); }
                set { this["RIGHT_ANSWER"] = value; }
            }

            public int ANSWER
            {
                // The cast throws on DBNull, so check IsANSWERNull first for a row whose answer is
                // not yet set.
                get { return ((int)(this["ANSWER"])); }
                set { this["ANSWER"] = value; }
            }

            public int PASS
            {
                get { return ((int)(this["PASS"])); }
                set { this["PASS"] = value; }
            }

            public bool IsANSWERNull()
            {
                return this.IsNull("ANSWER");
            }
        }
    }
}
