namespace talkingtarotcards.Droid {
    
    
    /// <summary>
    ///  Önceden tanımlanmış kaynaklara erişmek için kullanılan sınıf..
    ///</summary>
    public partial class Resource {
        
        public partial class Style {
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
    }
}
