namespace Pelrevan.ESP301 {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourceESP301 {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourceESP301() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Pelrevan.ESP301.ResourceESP301", typeof(ResourceESP301).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string CMD_TS {
            get {
                return ResourceManager.GetString("CMD_TS", resourceCulture);
            }
        }
        
        internal static string CMD_VE {
            get {
                return ResourceManager.GetString("CMD_VE", resourceCulture);
            }
        }
        
        internal static string Error_001 {
            get {
                return ResourceManager.GetString("Error_001", resourceCulture);
            }
        }
        
        internal static string Error_0011 {
            get {
                return ResourceManager.GetString("Error_0011", resourceCulture);
            }
        }
        
        internal static string Error_002 {
            get {
                return ResourceManager.GetString("Error_002", resourceCulture);
            }
        }
        
        internal static string Error_0021 {
            get {
                return ResourceManager.GetString("Error_0021", resourceCulture);
            }
        }
        
        internal static string Error_003 {
            get {
                return ResourceManager.GetString("Error_003", resourceCulture);
            }
        }
        
        internal static string Error_0031 {
            get {
                return ResourceManager.GetString("Error_0031", resourceCulture);
            }
        }
        
        internal static string Error_004 {
            get {
                return ResourceManager.GetString("Error_004", resourceCulture);
            }
        }
        
        internal static string Error_005 {
            get {
                return ResourceManager.GetString("Error_005", resourceCulture);
            }
        }
        
        internal static string Error_006 {
            get {
                return ResourceManager.GetString("Error_006", resourceCulture);
            }
        }
        
        internal static string Error_007 {
            get {
                return ResourceManager.GetString("Error_007", resourceCulture);
            }
        }
        
        internal static string Error_00B1 {
            get {
                return ResourceManager.GetString("Error_00B1", resourceCulture);
            }
        }
        
        internal static string Error_00B2 {
            get {
                return ResourceManager.GetString("Error_00B2", resourceCulture);
            }
        }
        
        internal static string Error_00C1 {
            get {
                return ResourceManager.GetString("Error_00C1", resourceCulture);
            }
        }
        
        internal static string Error_00C2 {
            get {
                return ResourceManager.GetString("Error_00C2", resourceCulture);
            }
        }
        
        internal static string Error_00C3 {
            get {
                return ResourceManager.GetString("Error_00C3", resourceCulture);
            }
        }
        
        internal static string Error_00C4 {
            get {
                return ResourceManager.GetString("Error_00C4", resourceCulture);
            }
        }
        
        internal static string Error_00D1 {
            get {
                return ResourceManager.GetString("Error_00D1", resourceCulture);
            }
        }
        
        internal static string Error_00D2 {
            get {
                return ResourceManager.GetString("Error_00D2", resourceCulture);
            }
        }
        
        internal static string Error_00D3 {
            get {
                return ResourceManager.GetString("Error_00D3", resourceCulture);
            }
        }
        
        internal static string Error_00D4 {
            get {
                return ResourceManager.GetString("Error_00D4", resourceCulture);
            }
        }
        
        internal static string Info_end_CMD {
            get {
                return ResourceManager.GetString("Info_end_CMD", resourceCulture);
            }
        }
        
        internal static string Info_start_CMD {
            get {
                return ResourceManager.GetString("Info_start_CMD", resourceCulture);
            }
        }
        
        internal static string Info_State0A {
            get {
                return ResourceManager.GetString("Info_State0A", resourceCulture);
            }
        }
        
        internal static string Info_State0B {
            get {
                return ResourceManager.GetString("Info_State0B", resourceCulture);
            }
        }
        
        internal static string Info_State0C {
            get {
                return ResourceManager.GetString("Info_State0C", resourceCulture);
            }
        }
        
        internal static string Info_State0D {
            get {
                return ResourceManager.GetString("Info_State0D", resourceCulture);
            }
        }
        
        internal static string Info_State0E {
            get {
                return ResourceManager.GetString("Info_State0E", resourceCulture);
            }
        }
        
        internal static string Info_State0F {
            get {
                return ResourceManager.GetString("Info_State0F", resourceCulture);
            }
        }
        
        internal static string Info_State10 {
            get {
                return ResourceManager.GetString("Info_State10", resourceCulture);
            }
        }
        
        internal static string Info_State14 {
            get {
                return ResourceManager.GetString("Info_State14", resourceCulture);
            }
        }
        
        internal static string Info_State1E {
            get {
                return ResourceManager.GetString("Info_State1E", resourceCulture);
            }
        }
        
        internal static string Info_State28 {
            get {
                return ResourceManager.GetString("Info_State28", resourceCulture);
            }
        }
        
        internal static string Info_State32 {
            get {
                return ResourceManager.GetString("Info_State32", resourceCulture);
            }
        }
        
        internal static string Info_State33 {
            get {
                return ResourceManager.GetString("Info_State33", resourceCulture);
            }
        }
        
        internal static string Info_State34 {
            get {
                return ResourceManager.GetString("Info_State34", resourceCulture);
            }
        }
        
        internal static string Info_State3C {
            get {
                return ResourceManager.GetString("Info_State3C", resourceCulture);
            }
        }
        
        internal static string Info_State3D {
            get {
                return ResourceManager.GetString("Info_State3D", resourceCulture);
            }
        }
        
        internal static string QMark {
            get {
                return ResourceManager.GetString("QMark", resourceCulture);
            }
        }
    }
}
