/*
 * Defines the request definition table in the same table, row and record pattern. The table finds
 * definitions by symbol or by workflow definition, the row exposes typed fields loaded on first
 * read, and the record stores them. Changing Symbol or DefWfWorkflow on an attached row resyncs
 * the matching key, so lookups see the new value at once. These rows are parents of remote-work
 * definitions and supply the symbol RecalcNumber numbers under.
 */
using Soneta.Business;
using Soneta.Business.App;
using Soneta.Workflow;
using dorbenor.timetracking.Enums;
using dorbenor.timetracking.Interface;

namespace dorbenor.timetracking.Core
{
    public partial class TimeTrackingCoreModule
    {
        public abstract class DefWnioskuTable : Table
        {
            public WgSymbolKey WgSymbol => (WgSymbolKey)Session.Keys[keyInfoDefWnioskuWgSymbol];
            public DefWfWorkflowRelation WgDefWfWorkflow => (DefWfWorkflowRelation)Session.Keys[keyInfoDefWnioskuWgDefWfWorkflow];
            protected override Row CreateRow(RowCreator creator) => new DefWniosku(creator);

            public class WgSymbolKey : Key<DefWniosku>
            {
                internal WgSymbolKey(Table table) : base(table) { }
                /// <summary>
                /// Unlike WgDefWfWorkflow, the key data is the symbol alone, with no row ID; for
                /// example, WgSymbol["RPZ"] returns Find's result.
                /// </summary>
                protected override object[] GetData(Row row, Record rec) => new object[] { ((DefWnioskuRecord)rec).Symbol };
                public DefWniosku this[string symbol] => Find(symbol);
            }

            public class DefWfWorkflowRelation : Key<DefWniosku>
            {
                internal DefWfWorkflowRelation(Table table) : base(table) { }
                protected override object[] GetData(Row row, Record rec) => new object[] { ((DefWnioskuRecord)rec).DefWfWorkflow, row.ID };
                /// <summary>
                /// The indexer passes only the workflow definition, which matches the first part of
                /// the key data.
                /// </summary>
                public DefWniosku this[WFDefinition defwfworkflow] => Find(defwfworkflow);
            }
        }

        public abstract class DefWnioskuRow : Row
        {
            private DefWnioskuRecord _record;

            protected override void AssignRecord(Record rec) => _record = (DefWnioskuRecord)rec;
            protected override TableInfo TableInfo => DefWnioskiTableInfo;

            protected DefWnioskuRow(RowCreator creator) : base(false) { }

            /// <summary>
            /// This constructor creates a new row and fetches its record at once, so the row has a
            /// record to write into before it is added.
            /// </summary>
            protected DefWnioskuRow() : base(true)
            {
                base.GetRecord();
            }

            public string Symbol
            {
                get { if (_record == null) base.GetRecord(); return _record.Symbol; }
                set
                {
                    base.GetEdit(_record == null);
                    _record.Symbol = value?.TrimEnd() ?? "";
                    // A detached row is in no key yet, so only an attached row resyncs. This lets
                    // a row whose symbol is set after AddRow, as in the example setup, be found
                    // under its new symbol.
                    if (base.State != RowState.Detached) base.ResyncSet(keyInfoDefWnioskuWgSymbol);
                }
            }

            public string Nazwa
            {
                get { if (_record == null) base.GetRecord(); return _record.Nazwa; }
                set { base.GetEdit(_record == null); _record.Nazwa = value?.TrimEnd() ?? ""; }
            }

            public WFDefinition DefWfWorkflow
            {
                get { if (_record == null) base.GetRecord(); return (WFDefinition)base.GetRowReference(ref _record.DefWfWorkflow); }
                set
                {
                    base.GetEdit(_record == null);
                    _record.DefWfWorkflow = value;
                    // The workflow key follows the same resync rule as Symbol.
                    if (base.State != RowState.Detached) base.ResyncSet(keyInfoDefWnioskuWgDefWfWorkflow);
                }
            }

            public MemoText TrescOswiadczenia
            {
                get
                {
                    if (_record == null) base.GetRecord();
                    // Both memos are created on the first read and kept in the record, so neither
                    // getter returns null.
                    if (_record.TrescOswiadczenia == null) _record.TrescOswiadczenia = base.CreateMemoText("TrescOswiadczenia");
                    return _record.TrescOswiadczenia;
                }
            }

            public MemoText TrescOswiadczeniaHR
            {
                get
                {
                    if (_record == null) base.GetRecord();
                    if (_record.TrescOswiadczeniaHR == null) _record.TrescOswiadczeniaHR = base.CreateMemoText("TrescOswiadczeniaHR");
                    return _record.TrescOswiadczeniaHR;
                }
            }

            public string LinkTrescOswiadczenia
            {
                get { if (_record == null) base.GetRecord(); return _record.LinkTrescOswiadczenia; }
                // Unlike Symbol and Nazwa, this value is stored as given: it is not trimmed and
                // null is not replaced.
                set { base.GetEdit(_record == null); _record.LinkTrescOswiadczenia = value; }
            }

            public int PracaZdalnaZagranicaLimitMiesiac
            {
                get { if (_record == null) base.GetRecord(); return _record.PracaZdalnaZagranicaLimitMiesiac; }
                set { base.GetEdit(_record == null); _record.PracaZdalnaZagranicaLimitMiesiac = value; }
            }

            public int PracaZdalnaZagranicaLimitRok
            {
                get { if (_record == null) base.GetRecord(); return _record.PracaZdalnaZagranicaLimitRok; }
                set { base.GetEdit(_record == null); _record.PracaZdalnaZagranicaLimitRok = value; }
            }

            public WniosekPowiadomieMail RozszezonePowiadomiaMail
            {
                get { if (_record == null) base.GetRecord(); return _record.RozszezonePowiadomiaMail; }
                // A new definition starts at Nie, the zero value.
                set { base.GetEdit(_record == null); _record.RozszezonePowiadomiaMail = value; }
            }
        }

        public sealed class DefWnioskuRecord : Record
        {
            public string Symbol = "";
            public string Nazwa = "";
            /// <summary>
            /// Unlike DefPracaZdalnaRecord.DefWniosku, this reference has no Required attribute.
            /// </summary>
            [ParentTable("WFDefinition")]
            public IRow DefWfWorkflow;
            public MemoText TrescOswiadczenia;
            public MemoText TrescOswiadczeniaHR;
            public string LinkTrescOswiadczenia = "";
            public int PracaZdalnaZagranicaLimitMiesiac;
            public int PracaZdalnaZagranicaLimitRok;
            public WniosekPowiadomieMail RozszezonePowiadomiaMail;

            public override Record Clone()
            {
                // Both memos are cloned so the copy owns its own texts, while the workflow
                // reference stays shared.
                var rec = (DefWnioskuRecord)MemberwiseClone();
                if (TrescOswiadczenia != null) rec.TrescOswiadczenia = TrescOswiadczenia.Clone();
                if (TrescOswiadczeniaHR != null) rec.TrescOswiadczeniaHR = TrescOswiadczeniaHR.Clone();
                return rec;
            }
        }
    }

    public class DefWnioski : TimeTrackingCoreModule.DefWnioskuTable
    {
    }

    /// <summary>
    /// Because it implements IDefinicjaDokumentu, the same row can serve as IDokument.Definicja and
    /// as the typed definition of IDokumentRozszerzony.
    /// </summary>
    public class DefWniosku : TimeTrackingCoreModule.DefWnioskuRow, IDefinicjaDokumentu
    {
        public DefWniosku(RowCreator creator) : base(creator) { }

        /// <summary>
        /// The parameterless constructor creates a new row that is not yet added, as in new
        /// DefWniosku() in the example setup.
        /// </summary>
        public DefWniosku() { }
    }
}
