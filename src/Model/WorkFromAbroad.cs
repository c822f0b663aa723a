/*
 * Models a request to work remotely from outside the EU and carries it through its approval
 * workflow. A request is created either by Generuj for a running workflow or by hand by an
 * operator; for a hand-made one, OnCommitting attaches a closed workflow and accepts it at once.
 * Each Akcja method moves StatusWniosku to its next state inside its own transaction and saves the
 * comment. The matching Walidacja method registers verifiers for that step and reports all their
 * errors together. DniPracyZdalnej and Powyzej5Dni derive day counts from the employee's work
 * plan.
 */
using dorbenor.timetracking.Core;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.Model;
using dorbenor.timetracking.pracazdalna.Interfaces;
using dorbenor.timetracking.pracazdalna.Weryfikatory;
using dorbenor.timetracking.Enums;
using Soneta.Business;
using Soneta.Kadry;
using Soneta.Kalend;
using Soneta.Types;
using Soneta.Tools;
using System;
using System.Collections.Generic;
using System.Linq;
using Soneta.Business.UI;
using Soneta.Business.LookupInfo;
using Soneta.Workflow;
using Soneta.Core;

namespace dorbenor.timetracking.pracazdalna.Model;

[Caption("Rejestracja praca zdalna poza UE")]
public partial class WorkFromAbroad : TimeTrackingPracaZdalnaModule.WorkFromAbroadRow, IRejestracjaPracaZdalna, IPracownikHR, ICommittable
{    

    /// <summary>
    /// Leaves the row as loaded; defaults are set only by the other constructor and by OnAdded.
    /// </summary>
    public WorkFromAbroad(RowCreator creator) : base(creator) { }

    /// <summary>
    /// Resolves the manager from the employee through GetKierownik(false) and records whether an
    /// operator entered the request by hand, which OnCommitting and WniosekIsReadOnly depend on.
    /// </summary>
    public WorkFromAbroad(DefWniosku defwniosku, Pracownik pracownik, Boolean wniosekReczny = false) : base(defwniosku, pracownik)
    {
        this.Kierownik = this.GetKierownik(false);
        this.WniosekReczny = wniosekReczny;
    }        

    /// <summary>
    /// Runs when the row joins its table: copies the statement text from the definition onto the
    /// request, stamps the current date, starts in Nowy and assigns a number before the base
    /// handling runs.
    /// </summary>
    protected override void OnAdded()
    {
        this.TrescOswiadczenia = this.Definicja.TrescOswiadczenia;
        this.Data = Date.Now;
        StatusWniosku = StatusWniosku.Nowy;
        this.RecalcNumber();
        base.OnAdded();
    }

    /// <summary>
    /// Auto-property, so the flag lives only on this object; it is set from the constructor
    /// argument.
    /// </summary>
    public Boolean WniosekReczny { get; set; }

    public String IDokumentNumerPelny => this.Numer.NumerPelny;
    IDefinicjaDokumentu IDokument.Definicja => Definicja;

    public override string ToString() => "Praca zdalna z zagranicy"; 

    /// <summary>
    /// These list and task helpers delegate to shared extension methods; false is the same flag the
    /// constructor passes to GetKierownik.
    /// </summary>
    public object GetListKierownik() => this.GetListKierownikEx(false);

    public object GetListAnulowanieKierownik() => this.GetListAnulowanieKierownikEx(false);

    public List<ITaskUser?> GetTaskKierownik() => this.GetTaskKierownikExList();
    
    public Object GetListDzialWydzialu() => this.GetListDzialWydzialuEx();

    #region Static

    /// <summary>
    /// Resolves the request definition mapped to the workflow's definition and throws if there is
    /// none. It then adds the row to the module table and only afterwards links it to the workflow.
    /// </summary>
    public static IRow Generuj(WFWorkflow workflow, Pracownik pracownik)
    {
        TimeTrackingPracaZdalnaModule mod = TimeTrackingPracaZdalnaModule.GetInstance(workflow.Session);

        DefWniosku def = TimeTrackingCoreModule.GetInstance(workflow.Session).DefWnioski.WgDefWfWorkflow[workflow.WorkflowDefinition];
        if (def == null)
            throw new Exception("Brak definicji wniosku");

        WorkFromAbroad wniosek = new WorkFromAbroad(def, pracownik);              
        mod.WorksFromAbroad.AddRow(wniosek);
        wniosek.WFWorkflow = workflow;         
        return wniosek;
    }

    #endregion

    #region Oswiadczenie

    /// <summary>
    /// Counts the days in Okres that the employee's plan marks as working days; if five of seven
    /// days are working, the result is 5. An empty period returns 0 without loading the plan.
    /// </summary>
    public int DniPracyZdalnej
    {
        get
        {
            if (Okres == FromTo.Empty)
                return 0;
            var kalkulator = new KalkulatorPlanu(Pracownik);
            kalkulator.LoadOkres(Okres);
            int liczbaDni = 0;
            foreach (Date d in Okres)
                if (kalkulator[d].Definicja.Typ == TypDnia.Pracy)
                    liczbaDni++;

            return liczbaDni;
        }
    }

    /// <summary>
    /// True when this request's working days plus the unbroken run of earlier working days covered
    /// by other active requests exceed 5.
    /// </summary>
    public bool Powyzej5Dni
    {
        get
        {
            if (Okres == FromTo.Empty)
                return false;
            
            // Early exit: the request alone already exceeds the limit, so no history is read.
            int dniZRzedu = DniPracyZdalnej;
            if (dniZRzedu > 5)
                return true;

            // The look-back window runs from one month before the start to the day before it, so a
            // chain is never followed further back than that.
            FromTo poprzedniMiesiac = new FromTo(Okres.From.AddMonths(-1), Okres.From.AddDays(-1));
            var kalkulator = new KalkulatorPlanu(Pracownik);
            kalkulator.LoadOkres(poprzedniMiesiac);

            var mod = StaticsTimeTrackingPracaZdalnaModule.GetTimeTrackingPracaZdalna(Session);

            // Walks backwards from the day before the start. Non-working days are skipped without
            // ending the chain, and the first working day with no matching request stops the
            // count. Example: 3 days here plus 3 covered working days before them gives 6, so the
            // result is true.
            foreach (var item in poprzedniMiesiac.OrderByDescending(x => x))
            {
                Dzien dzien = kalkulator[item];
                if (dzien.Definicja.Typ == TypDnia.Pracy)
                {
                    // Matches this employee's requests whose period contains the day and whose
                    // status is accepted, cancellation rejected, or still awaiting acceptance.
                    var cond = RowCondition.Contains("Okres", item);
                    cond &= new FieldCondition.Equal("StatusWniosku", StatusWniosku.Zaakceptowany) |
                        new FieldCondition.Equal("StatusWniosku", StatusWniosku.AnulowanieOdrzucony) |
                        new FieldCondition.Equal("StatusWniosku", StatusWniosku.WAkceptacji);

                    if (mod.WorksFromAbroad.WgPracownik[Pracownik][cond].FirstOrDefault() == null) break;
                    if (dzien.Definicja.Typ != TypDnia.Pracy) break;
                    dniZRzedu++;
                }
            }

            return dniZRzedu > 5;
        }
    }

    /// <summary>
    /// HTML anchor that opens the definition's statement link in a new tab.
    /// </summary>
    public string Link => $"<a target=\"_blank\" rel=\"noopener noreferrer\" href=\"{Definicja.LinkTrescOswiadczenia}\">LINK</a>";
    
    [Caption("Oświadczenie")]
    public string OswiadczenieWniosek => PathDescriptorInfo.Format(this.Definicja.TrescOswiadczenia, this);    

    public string TrescOswiadczeniaHR => Definicja.TrescOswiadczeniaHR.ToString().Translate();    
    #endregion


    /// <summary>
    /// Re-exposes the stored country, forwarding both get and set to the base field.
    /// </summary>
    public new string Kraj
    {
        get => base.Kraj;
        set => base.Kraj = value;
    }

    /// <summary>
    /// Builds a combo-box list of translated country names, taken from the core country table in
    /// the order of its name index.
    /// </summary>
    public object GetListKraj()
    {
        var kraje = Session.GetCore().KrajeTbl.WgNazwa.Select(x => x.Nazwa.Translate()).ToList();        
        return new EnumerableItem("T", kraje, new[] { "Nazwa" }) { ComboBox = true };
    }

    public string MailStatus => WniosekBaseExtensions.MailStatus(this);

    public string AdresUrl => WniosekBaseExtensions.AdresUrl(this);

    /// <summary>
    /// The request stays editable only while its status is Nowy.
    /// </summary>
    public bool ReadOnlyWniosek => StatusWniosku != StatusWniosku.Nowy;
    /// <summary>
    /// Only requests entered by hand are editable here; all others are read-only.
    /// </summary>
    public bool WniosekIsReadOnly => !WniosekReczny;

    #region Akceptacje

    #region Wnosek standardowy
    //wniosek zostal utworzony i procedura akceptacji pracownik wysyla wniosek do akceptacji
    public void AkcjaDoAkceptacji()
    {
        // Each action follows one pattern: a transaction from Session.Logout(true), a status
        // change, KomentarzSave for the comment, then Commit.
        using (ITransaction t = Session.Logout(true))
        {
            StatusWniosku = StatusWniosku.WAkceptacji;
            this.KomentarzSave();
            t.Commit();
        }
    }

    //walidacja doAkceptacji
    public void WalidacjaDoAkceptacji()
    {
        // Registers the closed-period check for submitting; VerifyAllErrors then reports the
        // errors of every registered verifier at once.
        Session.Verifiers.Add(new WFAZamknietyOkresVerifier(this));
        Session.Verifiers.VerifyAllErrors();
    }

    //wniosek jest w akceptacji i kierownik akceptuje wniosek
    public void AkcjaZaakceptuj()
    {
        using (ITransaction t = Session.Logout(true))
        {            
            StatusWniosku = StatusWniosku.Zaakceptowany;
            this.KomentarzSave();
            t.Commit();
        }

    }

    //walidacja zaakceptuj
    public void WalidacjaZaakceptuj()
    {
        // Acceptance uses its own closed-period verifier, separate from the one used when
        // submitting.
        Session.Verifiers.Add(new WFAAkceptacjaZamknietyOkresVerifier(this));
        Session.Verifiers.VerifyAllErrors();
    }

    //wniosek jest w akceptacji i kierownik odrzuca wniosek
    public void AkcjaOdrzuc()
    {
        using (ITransaction t = Session.Logout(true))
        {
            StatusWniosku = StatusWniosku.Odrzucony;
            this.KomentarzSave();
            t.Commit();
        }
    }    
    /// <summary>
    /// Rejection runs no checks.
    /// </summary>
    public void WalidacjaOdrzuc()
    {
    }

    #endregion

    #region HR Wniosek standardowy
    //wniosek zostal utworzony i procedura akceptacji pracownik wysyla wniosek do akceptacji
    public void AkcjaDoAkceptacjiHR()
    {
        using (ITransaction t = Session.Logout(true))
        {            
            // The HR path uses its own awaiting-acceptance status so it is kept apart from the
            // manager path.
            StatusWniosku = StatusWniosku.WAkceptacjiHR;                        
            this.KomentarzSave();
            t.Commit();
        }
    }

    //walidacja doAkceptacji
    public void WalidacjaDoAkceptacjiHR()
    {
        Session.Verifiers.Add(new WFAZamknietyOkresVerifier(this));
        Session.Verifiers.VerifyAllErrors();
    }

    public bool AkceptacjaHR()
    {
        // Always returns false.
        return false;
    }

    //wniosek jest w akceptacji i kierownik akceptuje wniosek
    public void AkcjaZaakceptujHR()
    {
        using (ITransaction t = Session.Logout(true))
        {            
            // HR acceptance ends in the same final status as manager acceptance.
            StatusWniosku = StatusWniosku.Zaakceptowany;
            this.KomentarzSave();
            t.Commit();
        }
    }

    //walidacja zaakceptuj
    public void WalidacjaZaakceptujHR()
    {
        Session.Verifiers.Add(new WFAAkceptacjaZamknietyOkresVerifier(this));
        Session.Verifiers.VerifyAllErrors();
    }

    //wniosek jest w akceptacji i kierownik odrzuca wniosek
    public void AkcjaOdrzucHR()
    {
        using (ITransaction t = Session.Logout(true))
        {            
            StatusWniosku = StatusWniosku.Odrzucony;
            this.KomentarzSave();
            t.Commit();
        }
    }

    public void WalidacjaOdrzucHR()
    {
    }
    #endregion
    #endregion
    public void AkcjaUsuńOdrzuć()
    {
        // Removes the request row itself inside its own transaction.
        using (ITransaction t = Session.Logout(true))
        {
            Delete();
            t.Commit();
        }
    }

    #region Anulowanie Wniosek standardowy
    //wniosek zostal zaakceptowany i procedura akceptacji pracownik wysyla wniosek o anulowanie    
    public void AkcjaAnulowanieDoAkceptacji()
    {
        using (ITransaction t = Session.Logout(true))
        {            
            // A cancellation request starts from an accepted request and waits for the manager's
            // decision.
            StatusWniosku = StatusWniosku.AnulowanieWAkceptacji;
            this.KomentarzSave();
            t.Commit();
        }
    }

    public void WalidacjaAnulowanieDoAkceptacji()
    {
        Session.Verifiers.Add(new WFAZamknietyOkresVerifier(this));
        Session.Verifiers.VerifyAllErrors();
    }

    //wniosek jest w akceptacji i kierownik anuluje
    public void AkcjaAnulujAkceptacja()
    {
        using (ITransaction t = Session.Logout(true))
        {
            // An accepted cancellation moves the request out of the statuses that Powyzej5Dni
            // counts.
            StatusWniosku = StatusWniosku.AnulowanieZaakceptowany;            
            this.KomentarzSave();  
            t.Commit();
        }
    }

   
    public void WalidacjaAnulowanieAkceptacja()
    {
        Session.Verifiers.Add(new WFAAkceptacjaZamknietyOkresVerifier(this));
        Session.Verifiers.VerifyAllErrors();
    }

    //wniosek jest w akceptacji i kierownik odrzuca anulowanie
    public void AkcjaAnulujOdrzuć()
    {
        using (ITransaction t = Session.Logout(true))
        {
            // A rejected cancellation keeps the request in force; Powyzej5Dni still counts it as
            // covering its days.
            StatusWniosku = StatusWniosku.AnulowanieOdrzucony;            
            this.KomentarzSave();
            t.Commit();
        }
    }

    public void WalidacjaAnulowanieOdrzuc()
    {
    }

    #endregion

    #region  Walidacje

    //sprawdzenie przy zapisie i wyjsciu z oswiadczenia
    public void WalidacjaOswiadczeniePage()
    {
        // Checks run when saving or leaving the statement page: statement present, period,
        // country, HR employee, and the monthly and yearly day limits.
        Session.Verifiers.Add(new BrakOswiadczeniaVerifier(this));
        Session.Verifiers.Add(new OkresVerifier(this));
        Session.Verifiers.Add(new KrajVerifier(this));
        Session.Verifiers.Add(new PracownikHRVerifier(this));
        Session.Verifiers.Add(new LimitDniMiesiecznyVerifier(this));
        Session.Verifiers.Add(new LimitDniRokWFAVerifier(this));

        Session.Verifiers.VerifyAllErrors();
    }

    /// <summary>
    /// Only hand-made requests are handled; others pass straight through. A new closed workflow is
    /// built from the definition with symbol "RW" and attached, the same verifiers as the statement
    /// page run, and then the request is accepted with today as its acceptance date. If no "RW"
    /// definition exists, it returns before anything is changed.
    /// </summary>
    public object OnCommitting(Context cx)
    {
        if (!WniosekReczny)
            return null;

        using (ITransaction t = Session.Logout(true))
        {
            WorkflowModule mod = WorkflowModule.GetInstance(Session);
            WFDefinition definicja = mod.WFDefs.WgSymbolu["RW"];
            if (definicja == null)
                return null;

            WFWorkflow wf = new WFWorkflow(definicja);
            mod.WFWorkflows.AddRow(wf);
            wf.Name = "Ręczny wniosek operatora enova365";
            wf.IsClosed = true;
            WFWorkflow = wf;

            Session.Verifiers.Add(new BrakOswiadczeniaVerifier(this));
            Session.Verifiers.Add(new OkresVerifier(this));
            Session.Verifiers.Add(new KrajVerifier(this));
            Session.Verifiers.Add(new PracownikHRVerifier(this));
            Session.Verifiers.Add(new LimitDniMiesiecznyVerifier(this));
            Session.Verifiers.Add(new LimitDniRokWFAVerifier(this));

            Session.Verifiers.VerifyAllErrors();
            // The acceptance date and status are set only after verification has run.
            DataAkceptacji = Date.Today;
            StatusWniosku = StatusWniosku.Zaakceptowany;
            t.CommitUI();
        }

        return null;
    }

    /// <summary>
    /// No work is needed after the commit.
    /// </summary>
    public object OnCommitted(Context cx)
    {
        return null;
    }
    #endregion
}
