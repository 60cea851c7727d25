namespace Common {
    /// <summary>
    ///   ConditionModelのメッセージ(msgCondModel.resx)を引くリソースクラスです。
    /// </summary>
    public class msgCondModel {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        internal msgCondModel() {
        }
        
        public static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("Common.msgCondModel", typeof(msgCondModel).Assembly);
                }
                return resourceMan;
            }
        }
        
        public static global::System.Globalization.CultureInfo Culture {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }
        
        /// <summary>
        ///   シーケンスが一つもないときのメッセージです。
        /// </summary>
        public static string WarnNoSequence {
            get {
                return ResourceManager.GetString("WarnNoSequence", resourceCulture);
            }
        }
    }
}
