namespace GARMEREL.Fin.Banco.Properties {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Created on first use of ResourceManager and then reused for every lookup.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Stays null unless Culture is set. A null culture makes each lookup use the current
        /// thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal Resources() {
        }
        
        /// <summary>
        ///   Returns the cached ResourceManager instance used by this class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // The manager is built only once. Later reads return the same instance.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must match the embedded resource's namespace and file name, or
                    // every GetString below returns null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("GARMEREL.Fin.Banco.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overrides the current thread's CurrentUICulture property for all
        ///   resource lookups using this strongly typed resource class.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            // This affects every caption lookup in the assembly, not just the calling thread.
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        /// Each caption property reads its string on every access, so a change to Culture applies
        /// to the next read. A key missing from the resources yields null rather than an exception.
        /// </summary>
        internal static string SFinCaptionFBANCOMSG {
            get {
                return ResourceManager.GetString("SFinCaptionFBANCOMSG", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMBANCO {
            get {
                return ResourceManager.GetString("SFinCaptionNUMBANCO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionCODERRO {
            get {
                return ResourceManager.GetString("SFinCaptionCODERRO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDESCRICAO {
            get {
                return ResourceManager.GetString("SFinCaptionDESCRICAO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionGBANCO {
            get {
                return ResourceManager.GetString("SFinCaptionGBANCO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMBANCOGBANCO {
            get {
                return ResourceManager.GetString("SFinCaptionNUMBANCOGBANCO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNUMEROOFICIAL {
            get {
                return ResourceManager.GetString("SFinCaptionNUMEROOFICIAL", resourceCulture);
            }
        }
        
        internal static string SFinCaptionDIGBANCO {
            get {
                return ResourceManager.GetString("SFinCaptionDIGBANCO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNOME {
            get {
                return ResourceManager.GetString("SFinCaptionNOME", resourceCulture);
            }
        }
        
        internal static string SFinCaptionNOMEREDUZIDO {
            get {
                return ResourceManager.GetString("SFinCaptionNOMEREDUZIDO", resourceCulture);
            }
        }
        
        internal static string SFinCaptionMASCCONTA {
            get {
                return ResourceManager.GetString("SFinCaptionMASCCONTA", resourceCulture);
            }
        }
    }
}
