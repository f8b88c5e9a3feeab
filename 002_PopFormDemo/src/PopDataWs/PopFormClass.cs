#pragma warning disable 1591

namespace PopFormDemo.PopDataWs {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="PopFormClass", Namespace="http://schemas.datacontract.org/2004/07/DaoWcf")]
    public partial class PopFormClass : object {
        
        private string IDField;
        
        private string NAMEField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string ID {
            get { return this.IDField; }
            set { this.IDField = value; }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string NAME {
            get { return this.NAMEField; }
            set { this.NAMEField = value; }
        }
    }
}

#pragma warning restore 1591
