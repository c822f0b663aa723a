// Stand-in for the enova365 host (Soneta.Business): verifiers registered in the session and checked on demand.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Soneta.Types;

namespace Soneta.Business
{
    // What is being done to the verified data (asked by IsAccept); the in-memory host does not ask it.
    public enum VerifierAction
    {
    }

    public abstract class Verifier
    {
        public abstract string Description { get; }
        public abstract VerifierType Type { get; }
        protected abstract bool IsValid();
        protected virtual bool IsAccept(object data, string property, VerifierAction action) => false;

        internal bool Valid() => IsValid();

        // A verifier of a deleted (or never kept) row is not checked.
        internal virtual bool Live => true;
    }

    public abstract class RowVerifier : Verifier
    {
        protected RowVerifier(IRow row) => Row = row;

        public IRow Row { get; }
        public Session Session => Row.Session;

        internal override bool Live => !(Row is Row r) || r.State == RowState.Added;
    }

    public abstract class RowVerifier<T> : RowVerifier where T : IRow
    {
        protected RowVerifier(T row) : base(row) { }

        public new T Row => (T)base.Row;
    }

    // Verifies one column of a row.
    public abstract class ColVerifier<T> : RowVerifier<T> where T : IRow
    {
        private readonly string column;

        protected ColVerifier(T row, string column) : base(row) => this.column = column;

        protected override bool IsAccept(object data, string property, VerifierAction action) =>
            Equals(data, Row) && property == column;
    }

    // A required column must have a value.
    public abstract class RequiredVerifier : ColVerifier<IRow>
    {
        private readonly string column;

        protected RequiredVerifier(IRow row, string column) : base(row, column) => this.column = column;

        public override string Description => $"Pole '{column}' jest wymagane.";
        public override VerifierType Type => VerifierType.Error;
    }

    public class VerifierException : Exception
    {
        public VerifierException(string message) : base(message) { }
    }

    public class SessionVerifiers : IEnumerable<Verifier>
    {
        private List<Verifier> list = new List<Verifier>();

        public void Add(Verifier verifier) => list.Add(verifier);
        public void Remove(Verifier verifier) => list.Remove(verifier);

        // Throws with the descriptions of the failing verifiers of a blocking type; a verifier found valid leaves the session
        // (a verifier stays only while its condition is unmet).
        public void VerifyAllErrors()
        {
            var errors = new List<string>();
            foreach (var v in Snapshot())
                if (!v.Live)
                    continue;
                else if (v.Valid())
                    list.Remove(v);
                else if (IsBlocking(v.Type))
                    errors.Add(v.Description);
            if (errors.Count > 0)
                throw new VerifierException(string.Join(Environment.NewLine, errors));
        }

        private static bool IsBlocking(VerifierType type) =>
            type == VerifierType.Important || type == VerifierType.Error || type == VerifierType.Breaking;

        internal List<Verifier> Snapshot() => list.ToList();

        // Over a copy: callers remove verifiers while enumerating.
        public IEnumerator<Verifier> GetEnumerator() => Snapshot().GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
