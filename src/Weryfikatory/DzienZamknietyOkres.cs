using dorbenor.timetracking.Core;
using dorbenor.timetracking.core.Helper;
using dorbenor.timetracking.Interface;
using dorbenor.timetracking.pracazdalna.Model;
using Soneta.Business;
using Soneta.Kadry.Config;
using Soneta.Kalend;
using Soneta.Types;
using System;
using System.Collections.Generic;
using System.Linq;

namespace dorbenor.timetracking.pracazdalna.Weryfikatory
{
    public class DzienZamknietyOkres : RowVerifier<IRejestracjaPracaZdalna>
    {
        public DzienZamknietyOkres(IRejestracjaPracaZdalna row) : base(row)
        {
        }

        public override string Description
        {
            get { return Komunikat(); }
        }

        private string Komunikat()
        {
            return KomunikatBledu;
        }

        public string KomunikatBledu { get; set; }

        protected override bool IsValid()
        {
            var module = TimeTrackingPracaZdalnaModule.GetInstance(Row.Session);


            int? dzienBlokady = GlobalHelper.DzienBlokady(Row.Session);
            Interpretacja? inter = GlobalHelper.RodzajBlokady(Row.Session);

            List<Date> dniRoz = new List<Date>();

            RejestracjaPracyZdalnej wniosek = module.RejPracyZdalnej.WgWFWorkflow[Row.WFWorkflow];
            dniRoz = module.DniPracyZdalnej.WgRejestracjaPracyZdalnej[wniosek].Cast<DzienPracyZdalnej>().Select(x => x.Data).ToList();
            List<Date> dataDoWeryfikacji = new List<Date>();
            if (SessionTimeTrackingConfigExtension.TimeTrackingCoreConfig(Row.Session).BlokadaWnioskuWedługBiezacegoMiesiaca == false)
            {
                dataDoWeryfikacji = dniRoz.Where(dzien => !ZamknietyOkres(inter.Value, dzien, dzienBlokady.Value)).ToList();
            }
            else
            {
                dataDoWeryfikacji = dniRoz.Where(dzien => !ZamknietyOkres(dzien)).ToList();

            }
           
            switch (dataDoWeryfikacji.Count)
            {
                case 0:
                    return true;
                case 1:
                    KomunikatBledu = string.Format(Strings.Ver_DzienZamknietyOkres, dataDoWeryfikacji.FirstOrDefault());
                    break;
                default:
                    var datyStr = String.Join(", ", dataDoWeryfikacji.Select(x => x));
                    KomunikatBledu = string.Format(Strings.Ver_DniZamknietyOkres, datyStr);
                    break;
            }
            return dataDoWeryfikacji.Count == 0;
        }

        public override VerifierType Type => VerifierType.Breaking;

        private bool ZamknietyOkres(Interpretacja inter, Date date, int dzienBlokady)
        {
            Date tod = Date.SysToday;

            switch (inter)
            {
                case Interpretacja.Od_początku_miesiąca:
                    return ((date.FirstDayMonth() + dzienBlokady) > tod);
                case Interpretacja.Do_końca_miesiąca:
                    return ((date.LastDayMonth() - dzienBlokady) > tod);
                case Interpretacja.Do_końca_następnego_miesiąca:
                    return (date.AddMonths(1).FirstDayMonth() + dzienBlokady) > tod;
            }
            return true;
        }

        private bool ZamknietyOkres(Date dataPracyZdalnej) 
        {
            FromTo tydzien = new FromTo(Date.Today.FirstDayMonth(), Date.Today.LastDayMonth());
            return tydzien.Contains(dataPracyZdalnej);
        }

    }
}
