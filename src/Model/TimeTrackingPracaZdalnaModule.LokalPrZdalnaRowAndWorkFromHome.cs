namespace dorbenor.timetracking.pracazdalna.Model {

  public partial class TimeTrackingPracaZdalnaModule : Soneta.Business.Module {

    /// <summary>
    /// Wiersz
    /// </summary>
    public abstract partial class LokalPrZdalnaRow : Soneta.Business.Row, Soneta.Business.IRowInvoker {
      /// <summary>
      /// Loaded lazily. Every getter calls GetRecord first when this is still null.
      /// </summary>
      private LokalPrZdalnaRecord _record;

      protected override Soneta.Business.Row PrimaryRow {
        get {
          return null;
        }
      }

      /// <summary>
      /// Pracownika
      /// </summary>
      [global::Soneta.Types.Caption("Pracownika")]
      [Soneta.Business.Required]
      public Soneta.Kadry.Pracownik Pracownik {
        get {
          // GetRowReference takes the field by reference and resolves the stored IRow into the
          // Pracownik row. There is no setter here, so the employee cannot be changed through this
          // property.
          if (_record == null)
            base.GetRecord();
          return (Soneta.Kadry.Pracownik)base.GetRowReference(ref _record.Pracownik);
        }
      }

      /// <summary>
      /// Domyślny
      /// </summary>
      [global::Soneta.Types.Caption("Domyślny")]
      public bool Domyslny {
        get {
          if (_record == null)
            base.GetRecord();
          return _record.Domyslny;
        }
        set {
          // Handlers receive the value by reference, so each one can replace what gets stored and
          // sees the previous handler's result.
          LokalPrZdalnaSchema.DomyslnyBeforeEdit?.Invoke(this, ref value);
          // The row is switched into edit mode before the field is written. Passing whether the
          // record is still unloaded lets the base fetch it first.
          base.GetEdit(_record == null);
          _record.Domyslny = value;
          // Domyslny is part of the WgPracownikDomyslny key, so an attached row must be
          // repositioned in that key after the change. A detached row is in no key and is skipped.
          if (base.State != Soneta.Business.RowState.Detached)
            base.ResyncSet(TimeTrackingPracaZdalnaModule.keyInfoLokalPrZdalnaWgPracownikDomyslny);
          // Runs after the store, so AfterEdit handlers read the new value.
          LokalPrZdalnaSchema.DomyslnyAfterEdit?.Invoke(this);
        }
      }

      /// <summary>
      /// Zablokowany
      /// </summary>
      [global::Soneta.Types.Caption("Zablokowany")]
      public bool Zablokowany {
        get {
          if (_record == null)
            base.GetRecord();
          return _record.Zablokowany;
        }
        // Same order as Domyslny: handlers, edit mode, store, resync, then AfterEdit. The resync
        // targets the WgPracownikZablokowany key.
        set {
          LokalPrZdalnaSchema.ZablokowanyBeforeEdit?.Invoke(this, ref value);
          base.GetEdit(_record == null);
          _record.Zablokowany = value;
          if (base.State != Soneta.Business.RowState.Detached)
            base.ResyncSet(TimeTrackingPracaZdalnaModule.keyInfoLokalPrZdalnaWgPracownikZablokowany);
          LokalPrZdalnaSchema.ZablokowanyAfterEdit?.Invoke(this);
        }
      }

      /// <summary>
      /// Tabela
      /// </summary>
      [global::System.ComponentModel.Browsable(false)]
      public new LokalePrZdalna Table {
        get {
          return (LokalePrZdalna)base.Table;
        }
      }

      /// <summary>
      /// Moduł
      /// </summary>
      [global::System.ComponentModel.Browsable(false)]
      public new TimeTrackingPracaZdalnaModule Module {
        get {
          return Table.Module;
        }
      }

      protected override Soneta.Business.App.TableInfo TableInfo {
        get {
          return TimeTrackingPracaZdalnaModule.LokalePrZdalnaTableInfo;
        }
      }

      /// <summary>
      /// Jakie uprawnienia przypisać do tworzonych przez użytkownika obiektów?
      /// Jeślibyś zdefiniował w pliku schema.xml definicję AccessRights, polecam wykorzystanie tej metody do wyliczenia domyślnych uprawnień obiektu.
      /// </summary>
      /// <returns>Uprawnienia do obiektu</returns>
      public sealed override Soneta.Business.AccessRights GetObjectRight() {
        // The base computes the rights first, and the registered handlers may only adjust that
        // result through the ref argument.
        var __result = base.CalcObjectRight();
        LokalPrZdalnaSchema.OnCalcObjectRight?.Invoke(this, ref __result);
        return __result;
      }

      protected sealed override Soneta.Business.AccessRights GetParentsObjectRight() {
        var __result = base.CalcParentsObjectRight();
        LokalPrZdalnaSchema.OnCalcParentsObjectRight?.Invoke(this, ref __result);
        return __result;
      }

      /// <summary>
      /// Ta metoda wylicza warunkową wartość właściwości ReadOnly.
      /// Jeśli obiekt (wiersz) ma być chwilowo edytowalny w przypadku gdy property ReadOnly zdefiniowane w schema.xml
      /// ma wartość true, należy ją przesłonić aby zwracała warunowo wartośc false.
      /// </summary>
      /// <returns>Wartość, na którą ma być ustawione ReadOnly</returns>
      protected override bool CalcReadOnly() {
        // Starts from false, so without registered handlers this calculation never makes the row
        // read-only.
        var __result = false;
        LokalPrZdalnaSchema.OnCalcReadOnly?.Invoke(this, ref __result);
        return __result;
      }

      /// <summary>
      /// Zdarzenie wywoływane po powstaniu (po utworzeniu wiersza i wypełnianiu domyślnymi wartościami).
      /// Rekord przed wykonaniem zdarzenia nie jest zapisany w bazie danych.
      /// Znacznik &lt;b&gt;State&lt;/b&gt; wiersza ma wartość &lt;b&gt;RowState.New&lt;/b&gt;.
      /// Można w tym miejscu powiązać inne obiekty z tworzonym wierszem.
      /// </summary>
      protected override void OnAdded() {
        // The base runs first so handlers see the row after the platform's own handling. The same
        // order holds in the other lifecycle overrides.
        base.OnAdded();
        LokalPrZdalnaSchema.OnAdded?.Invoke(this);
      }

      /// <summary>
      /// Zdarzenie wywoływane po pobraniu obiektu z bazy danych.
      /// Zdarzenie wywoływane jest dla wierszy pobranych z bazy danych również podczas wykonywania skryptów na definicji.
      /// Przykładem użycia zdarzenia jest umożliwienie wykonania operacji na załadowanym obiekcie.
      /// </summary>
      protected override void OnLoaded() {
        base.OnLoaded();
        LokalPrZdalnaSchema.OnLoaded?.Invoke(this);
      }

      /// <summary>
      /// Zdarzenie wywoływane w momencie pobrania obiektu w trybie do modyfikacji lub utworzenia nowego wiersza (AddRow).
      /// Toku definicji wywoływane jest w trakcie tworzenia nowych wierszy, modyfikacji istniejących lub usuwania.
      /// Przykłądem użycia zdarzenia jest wstrzymanie możliwości edycji wiersza do czasu wykonania obliczeń.
      /// </summary>
      protected override void OnEditing() {
        base.OnEditing();
        LokalPrZdalnaSchema.OnEditing?.Invoke(this);
      }

      /// <summary>
      /// Zdarzenie wywoływane w momencie usunięcia rekordu.
      /// Triggery:
      /// - metoda Row.Delete
      /// </summary>
      protected override void OnDeleting() {
        base.OnDeleting();
        LokalPrZdalnaSchema.OnDeleting?.Invoke(this);
      }

      /// <summary>
      /// Zdarzenie wywoływane po usunięciu wiersza w bazie danych.
      /// Podczas zdarzenia wiersz ma ustawiony znacznik State jako RowState.Deleted.
      /// W trakcie wykonywania delegaty wiersz ma poprawnie wypełnioną wartość pola ID.
      /// </summary>
      protected override void OnDeleted() {
        base.OnDeleted();
        LokalPrZdalnaSchema.OnDeleted?.Invoke(this);
      }

      /// <summary>
      /// Zdarzenie wywoływane po przepakowaniu (odbudowie) wszystkich indeksów (kluczy).
      /// W trakcie wykonywania zdarzenia wiersz ma poprawnie wypełnioną wartość pola ID.
      /// </summary>
      protected override void OnRepacked() {
        base.OnRepacked();
        LokalPrZdalnaSchema.OnRepacked?.Invoke(this);
      }


      /// <summary>
      /// Only the Adres member is passed to the invoker, once per call.
      /// </summary>
      void Soneta.Business.IRowInvoker.Invoke(System.Action<Soneta.Business.RowBase> invoker) {
        invoker(Adres);
      }
    }
    
    /// <summary>
    /// Rekord
    /// </summary>
    public sealed partial class LokalPrZdalnaRecord : Soneta.Business.Record {
      /// <summary>
      /// If the field is not required and is empty then value is null.
      /// </summary>
      [Soneta.Business.Required]
      [Soneta.Business.ParentTable("Pracownik")]
      public Soneta.Business.IRow Pracownik;
      /// <summary>
      /// If the field is not required and is empty then value is 0.
      /// </summary>
      public bool Domyslny;
      /// <summary>
      /// If the field is not required and is empty then value is null.
      /// </summary>
      public Soneta.Core.CoreModule.AdresRecord Adres = new Soneta.Core.CoreModule.AdresRecord();
      /// <summary>
      /// If the field is not required and is empty then value is 0.
      /// </summary>
      public bool Zablokowany;
      
      


      /// <summary>
      /// Klonuje rekord, tworząc jego kopię.
      /// </summary>
      /// <returns>klon rekordu</returns>
      public override Soneta.Business.Record Clone() {
        // MemberwiseClone is shallow. Adres is a nested mutable record and is cloned separately,
        // otherwise both records would share one address and an edit through either copy would
        // show in both. The Pracownik reference stays shared.
        var newRec = (LokalPrZdalnaRecord)this.MemberwiseClone();
        newRec.Adres = (Soneta.Core.CoreModule.AdresRecord)Adres.Clone();
        return newRec;
      }

      /// <summary>
      /// Fields are read in stored column order, and Adres.Load consumes its own columns between
      /// Domyslny and Zablokowany. Reordering these reads would shift every following value into
      /// the wrong field.
      /// </summary>
      public override void Load(Soneta.Business.RecordReader creator) {
        Pracownik = creator.Read_Row("Pracownicy");
        Domyslny = creator.Read_boolean();
        Adres.Load(creator);
        Zablokowany = creator.Read_boolean();
      }
    }

    /// <summary>
    /// The delegate fields are internal so they can only be invoked inside this assembly, while the
    /// Add methods let outside code register handlers.
    /// </summary>
    public static class LokalPrZdalnaSchema {

      internal static Soneta.Business.RowDelegate<LokalPrZdalnaRow, bool> DomyslnyBeforeEdit;
      public static void AddDomyslnyBeforeEdit(Soneta.Business.RowDelegate<LokalPrZdalnaRow, bool> value) {
        DomyslnyBeforeEdit = (Soneta.Business.RowDelegate<LokalPrZdalnaRow, bool>)System.Delegate.Combine(DomyslnyBeforeEdit, value);
      }

      internal static Soneta.Business.RowDelegate<LokalPrZdalnaRow> DomyslnyAfterEdit;
      public static void AddDomyslnyAfterEdit(Soneta.Business.RowDelegate<LokalPrZdalnaRow> value) {
        DomyslnyAfterEdit = (Soneta.Business.RowDelegate<LokalPrZdalnaRow>)System.Delegate.Combine(DomyslnyAfterEdit, value);
      }

      internal static Soneta.Business.RowDelegate<LokalPrZdalnaRow, bool> ZablokowanyBeforeEdit;
      public static void AddZablokowanyBeforeEdit(Soneta.Business.RowDelegate<LokalPrZdalnaRow, bool> value) {
        ZablokowanyBeforeEdit = (Soneta.Business.RowDelegate<LokalPrZdalnaRow, bool>)System.Delegate.Combine(ZablokowanyBeforeEdit, value);
      }

      internal static Soneta.Business.RowDelegate<LokalPrZdalnaRow> ZablokowanyAfterEdit;
      public static void AddZablokowanyAfterEdit(Soneta.Business.RowDelegate<LokalPrZdalnaRow> value) {
        ZablokowanyAfterEdit = (Soneta.Business.RowDelegate<LokalPrZdalnaRow>)System.Delegate.Combine(ZablokowanyAfterEdit, value);
      }

      internal static Soneta.Business.RowDelegate<LokalPrZdalnaRow> OnLoaded;
      public static void AddOnLoaded(Soneta.Business.RowDelegate<LokalPrZdalnaRow> value) {
        OnLoaded = (Soneta.Business.RowDelegate<LokalPrZdalnaRow>)System.Delegate.Combine(OnLoaded, value);
      }

      internal static Soneta.Business.RowDelegate<LokalPrZdalnaRow> OnAdded;
      public static void AddOnAdded(Soneta.Business.RowDelegate<LokalPrZdalnaRow> value) {
        OnAdded = (Soneta.Business.RowDelegate<LokalPrZdalnaRow>)System.Delegate.Combine(OnAdded, value);
      }

      internal static Soneta.Business.RowDelegate<LokalPrZdalnaRow> OnEditing;
      public static void AddOnEditing(Soneta.Business.RowDelegate<LokalPrZdalnaRow> value) {
        OnEditing = (Soneta.Business.RowDelegate<LokalPrZdalnaRow>)System.Delegate.Combine(OnEditing, value);
      }

      internal static Soneta.Business.RowDelegate<LokalPrZdalnaRow> OnDeleting;
      public static void AddOnDeleting(Soneta.Business.RowDelegate<LokalPrZdalnaRow> value) {
        OnDeleting = (Soneta.Business.RowDelegate<LokalPrZdalnaRow>)System.Delegate.Combine(OnDeleting, value);
      }

      internal static Soneta.Business.RowDelegate<LokalPrZdalnaRow> OnDeleted;
      public static void AddOnDeleted(Soneta.Business.RowDelegate<LokalPrZdalnaRow> value) {
        OnDeleted = (Soneta.Business.RowDelegate<LokalPrZdalnaRow>)System.Delegate.Combine(OnDeleted, value);
      }

      internal static Soneta.Business.RowDelegate<LokalPrZdalnaRow> OnRepacked;
      public static void AddOnRepacked(Soneta.Business.RowDelegate<LokalPrZdalnaRow> value) {
        OnRepacked = (Soneta.Business.RowDelegate<LokalPrZdalnaRow>)System.Delegate.Combine(OnRepacked, value);
      }

      internal static Soneta.Business.RowAccessRightsDelegate<LokalPrZdalnaRow> OnCalcObjectRight;
      public static void AddOnCalcObjectRight(Soneta.Business.RowAccessRightsDelegate<LokalPrZdalnaRow> value) {
        OnCalcObjectRight = (Soneta.Business.RowAccessRightsDelegate<LokalPrZdalnaRow>)System.Delegate.Combine(OnCalcObjectRight, value);
      }

      internal static Soneta.Business.RowAccessRightsDelegate<LokalPrZdalnaRow> OnCalcParentsObjectRight;
      public static void AddOnCalcParentsObjectRight(Soneta.Business.RowAccessRightsDelegate<LokalPrZdalnaRow> value) {
        OnCalcParentsObjectRight = (Soneta.Business.RowAccessRightsDelegate<LokalPrZdalnaRow>)System.Delegate.Combine(OnCalcParentsObjectRight, value);
      }

      internal static Soneta.Business.RowReadOnlyDelegate<LokalPrZdalnaRow> OnCalcReadOnly;
      public static void AddOnCalcReadOnly(Soneta.Business.RowReadOnlyDelegate<LokalPrZdalnaRow> value) {
        OnCalcReadOnly = (Soneta.Business.RowReadOnlyDelegate<LokalPrZdalnaRow>)System.Delegate.Combine(OnCalcReadOnly, value);
      }
    }

    /// <summary>
    /// Wiersze
    /// </summary>
    public abstract partial class WorkFromHomeTable : Soneta.Business.Table {
      /// <summary>
      /// Table of work-from-home rows keyed by employee and by type. Lookups are by int ID only.
      /// </summary>
      protected WorkFromHomeTable() {
      }

      
      /// <summary>
      /// Fetched from the session on every access, the same as the keys of DzienPracyZdalnejTable.
      /// </summary>
      public PracownikRelation WgPracownik {
        get {
          return (PracownikRelation)Session.Keys[TimeTrackingPracaZdalnaModule.keyInfoWorkFromHomePracownik];
        }
      }

      
      public TypWorkFromHomeRelation WgTypWorkFromHome {
        get {
          return (TypWorkFromHomeRelation)Session.Keys[TimeTrackingPracaZdalnaModule.keyInfoWorkFromHomeTypWorkFromHome];
        }
      }

      /// <summary>
      /// Moduł
      /// </summary>
      public new TimeTrackingPracaZdalnaModule Module {
        get {
          return (TimeTrackingPracaZdalnaModule)base.Module;
        }
      }

      public new System.Linq.IQueryable<WorkFromHome> AsQuery() { 
        return base.AsQuery<WorkFromHome>(); 
      }

      /// <summary>
      /// Wiersz o podanym identyfikatorze
      /// [Wyrażenie LINQ: from id]
      /// Lista identyfikatorów, których wiersze mają zostać zwrócone.
      /// Zwracane wiersze.
      /// </summary>
      public new WorkFromHome this[int id] {
        get {
          return (WorkFromHome)base[id];
        }
      }

      /// <summary>
      /// Wiersze o podanych identyfikatorach
      /// [Wyrażenie LINQ: from id]
      /// Lista identyfikatorów, których wiersze mają zostać zwrócone.
      /// Zwracane wiersze.
      /// </summary>
      public new WorkFromHome[] this[int[] ids] { 
        get {
          return (WorkFromHome[])base[ids];
        }
      }

      /// <summary>
      /// The only row type created, which the casts in AsQuery and the indexers depend on.
      /// </summary>
      protected override Soneta.Business.Row CreateRow(Soneta.Business.RowCreator creator) {
        return new WorkFromHome(creator);
      }

      /// <summary>
      /// Okres is listed as the two columns OkresFrom and OkresTo. The names follow the read order
      /// in WorkFromHomeRecord.Load, so with divider "," the result is
      /// ",Pracownik,OkresFrom,OkresTo,TypWorkFromHome,ProcentWFH,MiejsceWFH".
      /// </summary>
      [global::Soneta.Langs.TranslateIgnore]
      protected sealed override void PrepareNames(System.Text.StringBuilder names, string divider) {
        names.Append(divider);names.Append("Pracownik");
        names.Append(divider);names.Append("OkresFrom");
        names.Append(divider);names.Append("OkresTo");
        names.Append(divider);names.Append("TypWorkFromHome");
        names.Append(divider);names.Append("ProcentWFH");
        names.Append(divider);names.Append("MiejsceWFH");
      }

      /// <summary>
      /// Umożliwia odszukanie wierszy tabeli WorkFromHome
      /// w oparciu o ich (typowe) cechy.
      /// </summary>
      public partial class PracownikRelation : Soneta.Business.Key<WorkFromHome> {
        internal PracownikRelation(Soneta.Business.Table table) : base(table) { }
        /// <summary>
        /// The employee reference is first and the row ID is last, so rows of one employee stay
        /// distinct and ordered by ID.
        /// </summary>
        protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec) {
          return new object[] { ((WorkFromHomeRecord)rec).Pracownik, row.ID };
        }
        /// <summary>
        /// Pracownik oświadczenia
        /// </summary>
        public Soneta.Business.SubTable<WorkFromHome> this[Soneta.Kadry.Pracownik pracownik] { get { return new Soneta.Business.SubTable<WorkFromHome>(this, pracownik); } }
      }

      /// <summary>
      /// Umożliwia odszukanie wierszy tabeli WorkFromHome
      /// w oparciu o ich (typowe) cechy.
      /// </summary>
      public partial class TypWorkFromHomeRelation : Soneta.Business.Key<WorkFromHome> {
        internal TypWorkFromHomeRelation(Soneta.Business.Table table) : base(table) { }
        /// <summary>
        /// TypWorkFromHome is optional, so rows without a type are stored under a null reference in
        /// this key.
        /// </summary>
        protected override object[] GetData(Soneta.Business.Row row, Soneta.Business.Record rec) {
          return new object[] { ((WorkFromHomeRecord)rec).TypWorkFromHome, row.ID };
        }
        /// <summary>
        /// Rodzaj podstawy wyjątku work from home
        /// </summary>
        public Soneta.Business.SubTable<WorkFromHome> this[TypWorkFromHome typworkfromhome] { get { return new Soneta.Business.SubTable<WorkFromHome>(this, typworkfromhome); } }
      }
    }

    /// <summary>
    /// Wiersz
    /// </summary>
    [global::Soneta.Types.Caption("Work from home")]
    public abstract partial class WorkFromHomeRow : Soneta.Business.Row {
      private WorkFromHomeRecord _record;

      protected override void AssignRecord(Soneta.Business.Record rec) {
        _record = (WorkFromHomeRecord)rec;
      }

      /// <summary>
      /// Used when the table materialises an existing row. base(false) marks it as not new.
      /// </summary>
      protected WorkFromHomeRow(Soneta.Business.RowCreator creator) 
        : base(false) 
      {
      }

      /// <summary>
      /// Tworzy nowy wiersz.
      /// Tworzony wiersz nie jest automatycznie wstawiany do obiektu Table.
      /// Wiersz zostanie zapisany w bazie danych w momencie jej zatwierdzenia.
      /// </summary>
      /// <param name="pracownik">Wartość pole <see cref="Pracownik"/></param>
      protected WorkFromHomeRow([Soneta.Business.Required()] Soneta.Kadry.Pracownik pracownik) : base(true) {
        /// <exception cref="Soneta.Business.RequiredException">Sprawdź przekazaną wartość do konstruktora wiersza</exception>
        if(pracownik==null) throw new Soneta.Business.RequiredException(this, "Pracownik");
        // The null check above runs first, so a missing employee throws before a record exists.
        // GetRecord must come before the assignment because it is what sets _record.
        base.GetRecord();
        _record.Pracownik = pracownik;
      }

      protected override Soneta.Business.Row PrimaryRow {
        get {
          return null;
        }
      }

      /// <summary>
      /// Pracownik
      /// Określa pracownika który składa wniosek.
      /// </summary>
      [global::System.ComponentModel.Description("Określa pracownika który składa wniosek")]
      [global::System.ComponentModel.Category("Ogólne")]
      [global::Soneta.Types.Caption("Pracownik")]
      [Soneta.Business.Required]
      public virtual Soneta.Kadry.Pracownik Pracownik {
        get {
          if(_record == null) base.GetRecord();
          return (Soneta.Kadry.Pracownik)base.GetRowReference(ref _record.Pracownik);
        }
      }

      /// <summary>
      /// From i To.
      /// </summary>
      [global::Soneta.Types.Caption("Okres")]
      public Soneta.Types.FromTo Okres {
        get {
          if (_record == null) base.GetRecord();
          return _record.Okres;
        }
        set {
          // Okres belongs to neither WgPracownik nor WgTypWorkFromHome, so no key resync follows
          // the store.
          WorkFromHomeSchema.OkresBeforeEdit?.Invoke(this, ref value);
          base.GetEdit(_record==null);
          _record.Okres = value;
          WorkFromHomeSchema.OkresAfterEdit?.Invoke(this);
        }
      }

      /// <summary>
      /// Rodzaj podstawy wyjątku work from home
      /// </summary>
      [global::Soneta.Types.Caption("Rodzaj podstawy wyjątku work from home")]
      public TypWorkFromHome TypWorkFromHome {
        get {
          if(_record == null) base.GetRecord();
          return (TypWorkFromHome)base.GetRowReference(ref _record.TypWorkFromHome);
        }
        set {
          // The setter does not check for null, so the type can be cleared. The resync below keeps
          // the row in the right place of the WgTypWorkFromHome key.
          WorkFromHomeSchema.TypWorkFromHomeBeforeEdit?.Invoke(this, ref value);
          base.GetEdit(_record==null);
          _record.TypWorkFromHome = value;
          if(base.State != Soneta.Business.RowState.Detached) 
            base.ResyncSet(TimeTrackingPracaZdalnaModule.keyInfoWorkFromHomeTypWorkFromHome);
          WorkFromHomeSchema.TypWorkFromHomeAfterEdit?.Invoke(this);
        }
      }

      /// <summary>
      /// Procent z wynagrodzenia na który składa
      /// </summary>
      [global::Soneta.Types.Caption("Procent work from home")]
      public Soneta.Types.Percent ProcentWFH {
        get {
          if (_record == null) base.GetRecord();
          return _record.ProcentWFH;
        }
        set {
          // The setter does no range check. Any value left after the BeforeEdit handlers is
          // stored, and no key is resynced because ProcentWFH is in no key.
          WorkFromHomeSchema.ProcentWFHBeforeEdit?.Invoke(this, ref value);
          base.GetEdit(_record==null);
          _record.ProcentWFH = value;
          WorkFromHomeSchema.ProcentWFHAfterEdit?.Invoke(this);
        }
      }

      /// <summary>
      /// Maksymalna długość wartości MiejsceWFH wynosi 255 znaków.
      /// </summary>
      public const int MiejsceWFHLength = 255;

      /// <summary>
      /// Adres miejsca w którym wykonywana jest praca zdalna
      /// </summary>
      [global::Soneta.Types.Caption("Miejsce pracy zdalnej")]
      [global::Soneta.Types.MaxLength(MiejsceWFHLength)]
      public string MiejsceWFH {
        get {
          if (_record == null) base.GetRecord();
          return _record.MiejsceWFH;
        }
        set {
          // Handlers run before normalisation, so they see the untrimmed input and may return
          // null.
          WorkFromHomeSchema.MiejsceWFHBeforeEdit?.Invoke(this, ref value);
          // Only trailing whitespace is removed, and null becomes "". The limit is checked after
          // trimming and before edit mode, so 250 characters plus 10 trailing spaces are accepted,
          // while 256 real characters throw without touching the row.
          if (value != null) value = value.TrimEnd(); else value = "";
          ///<exception cref="Soneta.Business.ValueToLongException">Sprawdź przekazaną wartość do setera właściwości <see cref="MiejsceWFH"/></exception>
if (value.Length > MiejsceWFHLength) throw new Soneta.Business.ValueToLongException(this, "MiejsceWFH", MiejsceWFHLength);
          base.GetEdit(_record==null);
          _record.MiejsceWFH = value;
          WorkFromHomeSchema.MiejsceWFHAfterEdit?.Invoke(this);
        }
      }

      /// <summary>
      /// Tabela
      /// </summary>
      [global::System.ComponentModel.Browsable(false)]
      public new WorksFromHome Table {
        get {
          return (WorksFromHome)base.Table;
        }
      }

      /// <summary>
      /// Moduł
      /// </summary>
      [global::System.ComponentModel.Browsable(false)]
      public new TimeTrackingPracaZdalnaModule Module {
        get {
          return Table.Module;
        }
      }

      protected override Soneta.Business.App.TableInfo TableInfo {
        get {
          return TimeTrackingPracaZdalnaModule.WorksFromHomeTableInfo;
        }
      }

      /// <summary>
      /// Jakie uprawnienia przypisać do tworzonych przez użytkownika obiektów?
      /// Jeślibyś zdefiniował w pliku schema.xml definicję AccessRights, polecam wykorzystanie tej metody do wyliczenia domyślnych uprawnień obiektu.
      /// </summary>
      /// <returns>Uprawnienia do obiektu</returns>
      public sealed override Soneta.Business.AccessRights GetObjectRight() {
        var __result = base.CalcObjectRight();
        WorkFromHomeSchema.OnCalcObjectRight?.Invoke(this, ref __result);
        return __result;
      }

      protected sealed override Soneta.Business.AccessRights GetParentsObjectRight() {
        var __result = base.CalcParentsObjectRight();
        WorkFromHomeSchema.OnCalcParentsObjectRight?.Invoke(this, ref __result);
        return __result;
      }

      /// <summary>
      /// Ta metoda wylicza warunkową wartość właściwości ReadOnly.
      /// Jeśli obiekt (wiersz) ma być chwilowo edytowalny w przypadku gdy property ReadOnly zdefiniowane w schema.xml
      /// ma wartość true, należy ją przesłonić aby zwracała warunowo wartośc false.
      /// </summary>
      /// <returns>Wartość, na którą ma być ustawione ReadOnly</returns>
      protected override bool CalcReadOnly() {
        var __result = false;
        WorkFromHomeSchema.OnCalcReadOnly?.Invoke(this, ref __result);
        return __result;
      }

      /// <summary>
      /// Zdarzenie wywoływane po powstaniu (po utworzeniu wiersza i wypełnianiu domyślnymi wartościami).
      /// Rekord przed wykonaniem zdarzenia nie jest zapisany w bazie danych.
      /// Znacznik &lt;b&gt;State&lt;/b&gt; wiersza ma wartość &lt;b&gt;RowState.New&lt;/b&gt;.
      /// Można w tym miejscu powiązać inne obiekty z tworzonym wierszem.
      /// </summary>
      protected override void OnAdded() {
        base.OnAdded();
        WorkFromHomeSchema.OnAdded?.Invoke(this);
      }

      /// <summary>
      /// Zdarzenie wywoływane po pobraniu obiektu z bazy danych.
      /// Zdarzenie wywoływane jest dla wierszy pobranych z bazy danych również podczas wykonywania skryptów na definicji.
      /// Przykładem użycia zdarzenia jest umożliwienie wykonania operacji na załadowanym obiekcie.
      /// </summary>
      protected override void OnLoaded() {
        base.OnLoaded();
        WorkFromHomeSchema.OnLoaded?.Invoke(this);
      }

      /// <summary>
      /// Zdarzenie wywoływane w momencie pobrania obiektu w trybie do modyfikacji lub utworzenia nowego wiersza (AddRow).
      /// Toku definicji wywoływane jest w trakcie tworzenia nowych wierszy, modyfikacji istniejących lub usuwania.
      /// Przykłądem użycia zdarzenia jest wstrzymanie możliwości edycji wiersza do czasu wykonania obliczeń.
      /// </summary>
      protected override void OnEditing() {
        base.OnEditing();
        WorkFromHomeSchema.OnEditing?.Invoke(this);
      }

      /// <summary>
      /// Zdarzenie wywoływane w momencie usunięcia rekordu.
      /// Triggery:
      /// - metoda Row.Delete
      /// </summary>
      protected override void OnDeleting() {
        base.OnDeleting();
        WorkFromHomeSchema.OnDeleting?.Invoke(this);
      }

      /// <summary>
      /// Zdarzenie wywoływane po usunięciu wiersza w bazie danych.
      /// Podczas zdarzenia wiersz ma ustawiony znacznik State jako RowState.Deleted.
      /// W trakcie wykonywania delegaty wiersz ma poprawnie wypełnioną wartość pola ID.
      /// </summary>
      protected override void OnDeleted() {
        base.OnDeleted();
        WorkFromHomeSchema.OnDeleted?.Invoke(this);
      }

      /// <summary>
      /// Zdarzenie wywoływane po przepakowaniu (odbudowie) wszystkich indeksów (kluczy).
      /// W trakcie wykonywania zdarzenia wiersz ma poprawnie wypełnioną wartość pola ID.
      /// </summary>
      protected override void OnRepacked() {
        base.OnRepacked();
        WorkFromHomeSchema.OnRepacked?.Invoke(this);
      }
    }
    
    /// <summary>
    /// Rekord
    /// </summary>
    public sealed partial class WorkFromHomeRecord : Soneta.Business.Record {
      /// <summary>
      /// If the field is not required and is empty then value is null.
      /// </summary>
      [Soneta.Business.Required]
      [Soneta.Business.ParentTable("Pracownik")]
      public Soneta.Business.IRow Pracownik;
      /// <summary>
      /// If the field is not required and is empty then value is new FromTo().
      /// </summary>
      public Soneta.Types.FromTo Okres;
      /// <summary>
      /// If the field is not required and is empty then value is null.
      /// </summary>
      [Soneta.Business.ParentTable("TypWorkFromHome")]
      public Soneta.Business.IRow TypWorkFromHome;
      /// <summary>
      /// If the field is not required and is empty then value is new Percent().
      /// </summary>
      public Soneta.Types.Percent ProcentWFH;
      /// <summary>
      /// If the field is not required and is empty then value is "".
      /// </summary>
      [Soneta.Types.MaxLength(WorkFromHomeRow.MiejsceWFHLength)]
      public string MiejsceWFH = "";
      
      


      /// <summary>
      /// Klonuje rekord, tworząc jego kopię.
      /// </summary>
      /// <returns>klon rekordu</returns>
      public override Soneta.Business.Record Clone() {
        // A shallow copy is enough because there is no nested record here. Pracownik and
        // TypWorkFromHome still point to the same rows in both copies.
        var newRec = (WorkFromHomeRecord)this.MemberwiseClone();
        return newRec;
      }

      /// <summary>
      /// Reads follow the column order given in PrepareNames. Pracownik is resolved by table name,
      /// and TypWorkFromHome is resolved through the module's TableInfo.
      /// </summary>
      public override void Load(Soneta.Business.RecordReader creator) {
        Pracownik = creator.Read_Row("Pracownicy");
        Okres = creator.Read_FromTo();
        TypWorkFromHome = creator.Read_Row(TimeTrackingPracaZdalnaModule.TypyWorkFromHomeTableInfo);
        ProcentWFH = creator.Read_percent();
        MiejsceWFH = creator.Read_string();
      }
    }

    public static partial class WorkFromHomeSchema {

      /// <summary>
      /// The BeforeEdit delegates get the value by reference, which is what lets the setters above
      /// store a handler-adjusted value.
      /// </summary>
      internal static Soneta.Business.RowDelegate<WorkFromHomeRow, Soneta.Types.FromTo> OkresBeforeEdit;
      public static void AddOkresBeforeEdit(Soneta.Business.RowDelegate<WorkFromHomeRow, Soneta.Types.FromTo> value) {
        OkresBeforeEdit = (Soneta.Business.RowDelegate<WorkFromHomeRow, Soneta.Types.FromTo>)System.Delegate.Combine(OkresBeforeEdit, value);
      }

      internal static Soneta.Business.RowDelegate<WorkFromHomeRow> OkresAfterEdit;
      public static void AddOkresAfterEdit(Soneta.Business.RowDelegate<WorkFromHomeRow> value) {
        OkresAfterEdit = (Soneta.Business.RowDelegate<WorkFromHomeRow>)System.Delegate.Combine(OkresAfterEdit, value);
      }

      internal static Soneta.Business.RowDelegate<WorkFromHomeRow, TypWorkFromHome> TypWorkFromHomeBeforeEdit;
      public static void AddTypWorkFromHomeBeforeEdit(Soneta.Business.RowDelegate<WorkFromHomeRow, TypWorkFromHome> value) {
        TypWorkFromHomeBeforeEdit = (Soneta.Business.RowDelegate<WorkFromHomeRow, TypWorkFromHome>)System.Delegate.Combine(TypWorkFromHomeBeforeEdit, value);
      }

      internal static Soneta.Business.RowDelegate<WorkFromHomeRow> TypWorkFromHomeAfterEdit;
      public static void AddTypWorkFromHomeAfterEdit(Soneta.Business.RowDelegate<WorkFromHomeRow> value) {
        TypWorkFromHomeAfterEdit = (Soneta.Business.RowDelegate<WorkFromHomeRow>)System.Delegate.Combine(TypWorkFromHomeAfterEdit, value);
      }

      internal static Soneta.Business.RowDelegate<WorkFromHomeRow, Soneta.Types.Percent> ProcentWFHBeforeEdit;
      public static void AddProcentWFHBeforeEdit(Soneta.Business.RowDelegate<WorkFromHomeRow, Soneta.Types.Percent> value) {
        ProcentWFHBeforeEdit = (Soneta.Business.RowDelegate<WorkFromHomeRow, Soneta.Types.Percent>)System.Delegate.Combine(ProcentWFHBeforeEdit, value);
      }

      internal static Soneta.Business.RowDelegate<WorkFromHomeRow> ProcentWFHAfterEdit;
      public static void AddProcentWFHAfterEdit(Soneta.Business.RowDelegate<WorkFromHomeRow> value) {
        ProcentWFHAfterEdit = (Soneta.Business.RowDelegate<WorkFromHomeRow>)System.Delegate.Combine(ProcentWFHAfterEdit, value);
      }

      internal static Soneta.Business.RowDelegate<WorkFromHomeRow, string> MiejsceWFHBeforeEdit;
      public static void AddMiejsceWFHBeforeEdit(Soneta.Business.RowDelegate<WorkFromHomeRow, string> value) {
        MiejsceWFHBeforeEdit = (Soneta.Business.RowDelegate<WorkFromHomeRow, string>)System.Delegate.Combine(MiejsceWFHBeforeEdit, value);
      }

      internal static Soneta.Business.RowDelegate<WorkFromHomeRow> MiejsceWFHAfterEdit;
      public static void AddMiejsceWFHAfterEdit(Soneta.Business.RowDelegate<WorkFromHomeRow> value) {
        MiejsceWFHAfterEdit = (Soneta.Business.RowDelegate<WorkFromHomeRow>)System.Delegate.Combine(MiejsceWFHAfterEdit, value);
      }

      internal static Soneta.Business.RowDelegate<WorkFromHomeRow> OnLoaded;
      public static void AddOnLoaded(Soneta.Business.RowDelegate<WorkFromHomeRow> value) {
        OnLoaded = (Soneta.Business.RowDelegate<WorkFromHomeRow>)System.Delegate.Combine(OnLoaded, value);
      }

      internal static Soneta.Business.RowDelegate<WorkFromHomeRow> OnAdded;
      public static void AddOnAdded(Soneta.Business.RowDelegate<WorkFromHomeRow> value) {
        OnAdded = (Soneta.Business.RowDelegate<WorkFromHomeRow>)System.Delegate.Combine(OnAdded, value);
      }

      internal static Soneta.Business.RowDelegate<WorkFromHomeRow> OnEditing;
      public static void AddOnEditing(Soneta.Business.RowDelegate<WorkFromHomeRow> value) {
        OnEditing = (Soneta.Business.RowDelegate<WorkFromHomeRow>)System.Delegate.Combine(OnEditing, value);
      }

      internal static Soneta.Business.RowDelegate<WorkFromHomeRow> OnDeleting;
      public static void AddOnDeleting(Soneta.Business.RowDelegate<WorkFromHomeRow> value) {
        OnDeleting = (Soneta.Business.RowDelegate<WorkFromHomeRow>)System.Delegate.Combine(OnDeleting, value);
      }

      internal static Soneta.Business.RowDelegate<WorkFromHomeRow> OnDeleted;
      public static void AddOnDeleted(Soneta.Business.RowDelegate<WorkFromHomeRow> value) {
        OnDeleted = (Soneta.Business.RowDelegate<WorkFromHomeRow>)System.Delegate.Combine(OnDeleted, value);
      }

      internal static Soneta.Business.RowDelegate<WorkFromHomeRow> OnRepacked;
      public static void AddOnRepacked(Soneta.Business.RowDelegate<WorkFromHomeRow> value) {
        OnRepacked = (Soneta.Business.RowDelegate<WorkFromHomeRow>)System.Delegate.Combine(OnRepacked, value);
      }

      internal static Soneta.Business.RowAccessRightsDelegate<WorkFromHomeRow> OnCalcObjectRight;
      public static void AddOnCalcObjectRight(Soneta.Business.RowAccessRightsDelegate<WorkFromHomeRow> value) {
        OnCalcObjectRight = (Soneta.Business.RowAccessRightsDelegate<WorkFromHomeRow>)System.Delegate.Combine(OnCalcObjectRight, value);
      }

      internal static Soneta.Business.RowAccessRightsDelegate<WorkFromHomeRow> OnCalcParentsObjectRight;
      public static void AddOnCalcParentsObjectRight(Soneta.Business.RowAccessRightsDelegate<WorkFromHomeRow> value) {
        OnCalcParentsObjectRight = (Soneta.Business.RowAccessRightsDelegate<WorkFromHomeRow>)System.Delegate.Combine(OnCalcParentsObjectRight, value);
      }

      internal static Soneta.Business.RowReadOnlyDelegate<WorkFromHomeRow> OnCalcReadOnly;
      public static void AddOnCalcReadOnly(Soneta.Business.RowReadOnlyDelegate<WorkFromHomeRow> value) {
        OnCalcReadOnly = (Soneta.Business.RowReadOnlyDelegate<WorkFromHomeRow>)System.Delegate.Combine(OnCalcReadOnly, value);
      }
    }
  }
}
