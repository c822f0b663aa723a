namespace dorbenor.timetracking.pracazdalna {
    /// <summary>
    ///   Klasa zasobu wymagająca określonego typu do wyszukiwania zlokalizowanych ciągów itp.
    /// </summary>
    // Ta klasa została wygenerowana automatycznie przez klasę StronglyTypedResourceBuilder
    // za pomocą narzędzia takiego jak ResGen lub Visual Studio.
    // Aby dodać lub usunąć składową, edytuj plik ResX i ponownie uruchom narzędzie ResGen
    // z opcją /str lub ponownie utwórz projekt programu Visual Studio.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    public class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wystąpienie klasy ResourceManager używane przez tę klasę.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("dorbenor.timetracking.pracazdalna.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Przesłania właściwość CurrentUICulture bieżącego wątku dla wszystkich
        ///   przypadków przeszukiwania zasobów za pomocą tej klasy zasobu wymagającego określonego typu.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        public static string Ver_AdresLokalu {
            get {
                return ResourceManager.GetString("Ver_AdresLokalu", resourceCulture);
            }
        }
        
        public static string Ver_BrakDniPracyWFA {
            get {
                return ResourceManager.GetString("Ver_BrakDniPracyWFA", resourceCulture);
            }
        }
        
        public static string Ver_BrakDniPracyZdalnej {
            get {
                return ResourceManager.GetString("Ver_BrakDniPracyZdalnej", resourceCulture);
            }
        }
        
        public static string Ver_BrakLokalizacji {
            get {
                return ResourceManager.GetString("Ver_BrakLokalizacji", resourceCulture);
            }
        }
        
        public static string Ver_BrakLokalizacjiDomyslnej {
            get {
                return ResourceManager.GetString("Ver_BrakLokalizacjiDomyslnej", resourceCulture);
            }
        }
        
        public static string Ver_BrakOswiadczenia {
            get {
                return ResourceManager.GetString("Ver_BrakOswiadczenia", resourceCulture);
            }
        }
        
        public static string Ver_ClosedPeriod {
            get {
                return ResourceManager.GetString("Ver_ClosedPeriod", resourceCulture);
            }
        }
        
        public static string Ver_ClosedPeriodAcept {
            get {
                return ResourceManager.GetString("Ver_ClosedPeriodAcept", resourceCulture);
            }
        }
        
        public static string Ver_ClosedPeriodAceptWgMiesiaca {
            get {
                return ResourceManager.GetString("Ver_ClosedPeriodAceptWgMiesiaca", resourceCulture);
            }
        }
        
        public static string Ver_ClosedPeriodCanel {
            get {
                return ResourceManager.GetString("Ver_ClosedPeriodCanel", resourceCulture);
            }
        }
        
        public static string Ver_ClosedPeriodWgMiesiaca {
            get {
                return ResourceManager.GetString("Ver_ClosedPeriodWgMiesiaca", resourceCulture);
            }
        }
        
        public static string Ver_DniZamknietyOkres {
            get {
                return ResourceManager.GetString("Ver_DniZamknietyOkres", resourceCulture);
            }
        }
        
        public static string Ver_DzienPracyZdalnej {
            get {
                return ResourceManager.GetString("Ver_DzienPracyZdalnej", resourceCulture);
            }
        }
        
        public static string Ver_DzienPracyZdalnejZajety {
            get {
                return ResourceManager.GetString("Ver_DzienPracyZdalnejZajety", resourceCulture);
            }
        }
        
        public static string Ver_DzienZamknietyOkres {
            get {
                return ResourceManager.GetString("Ver_DzienZamknietyOkres", resourceCulture);
            }
        }
        
        public static string Ver_DzienZamknietyOkresWFA {
            get {
                return ResourceManager.GetString("Ver_DzienZamknietyOkresWFA", resourceCulture);
            }
        }
        
        public static string Ver_LimitDniMiesieczny {
            get {
                return ResourceManager.GetString("Ver_LimitDniMiesieczny", resourceCulture);
            }
        }
        
        public static string Ver_LimitDniRok {
            get {
                return ResourceManager.GetString("Ver_LimitDniRok", resourceCulture);
            }
        }
        
        public static string Ver_LimitDniRokWFA {
            get {
                return ResourceManager.GetString("Ver_LimitDniRokWFA", resourceCulture);
            }
        }
        
        public static string Ver_LimitDniTydzien {
            get {
                return ResourceManager.GetString("Ver_LimitDniTydzien", resourceCulture);
            }
        }
        
        public static string Ver_NieobenoscCalyOkresWFA {
            get {
                return ResourceManager.GetString("Ver_NieobenoscCalyOkresWFA", resourceCulture);
            }
        }
    }
}
