using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Windows;

namespace Framework.Silverlight.Client.AppServer
{
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "3.0.0.0")]
	[DataContractAttribute(Name="CxExceptionDetails", Namespace="http://schemas.datacontract.org/2004/07/Framework.Remote")]
	public class CxExceptionDetails : object, System.ComponentModel.INotifyPropertyChanged {
	    
	    private string AsStringField;
	    
	    private CxExceptionDetails InnerExceptionField;
	    
	    private string MessageField;
	    
	    private string StackTraceField;
	    
	    private string TypeField;

		[DataMemberAttribute()]
		public string AsString {
			get {
				return this.AsStringField;
			}
			set {
				if ((object.ReferenceEquals(this.AsStringField, value) != true)) {
					this.AsStringField = value;
					this.RaisePropertyChanged("AsString");
				}
			}
		}

	    [DataMemberAttribute()]
	    public CxExceptionDetails InnerException {
	        get {
	            return this.InnerExceptionField;
	        }
	        set {
	            if ((object.ReferenceEquals(this.InnerExceptionField, value) != true)) {
	                this.InnerExceptionField = value;
	                this.RaisePropertyChanged("InnerException");
	            }
	        }
	    }
	    
	    [DataMemberAttribute()]
	    public string Message {
	        get {
	            return this.MessageField;
	        }
	        set {
	            if ((object.ReferenceEquals(this.MessageField, value) != true)) {
	                this.MessageField = value;
	                this.RaisePropertyChanged("Message");
	            }
	        }
	    }
	    
	    [DataMemberAttribute()]
	    public string StackTrace {
	        get {
	            return this.StackTraceField;
	        }
	        set {
	            if ((object.ReferenceEquals(this.StackTraceField, value) != true)) {
	                this.StackTraceField = value;
	                this.RaisePropertyChanged("StackTrace");
	            }
	        }
	    }
	    
	    [DataMemberAttribute()]
	    public string Type {
	        get {
	            return this.TypeField;
	        }
	        set {
	            if ((object.ReferenceEquals(this.TypeField, value) != true)) {
	                this.TypeField = value;
	                this.RaisePropertyChanged("Type");
	            }
	        }
	    }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(string propertyName) {
			PropertyChangedEventHandler handler = this.PropertyChanged;
			if ((handler != null)) {
				handler(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
