/*
 * Provides deep copying by an XML round trip and a base class for analytic operations that can
 * write themselves as XML or JSON and raise property-change notifications. Each operation holds an
 * Input with a variable selection and include/exclude selection conditions, all created with their
 * owner and never reassigned. Serialize and ToJSON use the runtime type, so a subclass's members
 * are written. Deserialize<T> reads XML back as the concrete type the caller names.
 */
using System.ComponentModel;
using System.IO;
using System.Runtime.Serialization.Json;
using System.Xml;
using System.Xml.Serialization;

namespace AlreRen.Common{
public static class ExtensionMethods {
public static T Clone<T>(this T source) {
	using (MemoryStream ms = new MemoryStream()) {
		// Using the runtime type rather than T lets a derived instance be copied through a
		// base-typed variable; a null source fails at GetType.
		XmlSerializer s = new XmlSerializer(source.GetType());
		s.Serialize(ms, source);
		// Rewinds the stream so Deserialize reads from the start instead of the end.
		ms.Position = 0;
		return (T) s.Deserialize(ms);
	}
}
}
	
public class VariableSelection {
}

public class SelectionConditions {
	public bool Enabled { get; set; }
	public class SelCondSet {
		public string Expression { get; set; }
		public string List { get; set; }
	}
	public readonly SelCondSet Include = new SelCondSet();
	public readonly SelCondSet Exclude = new SelCondSet();
}

public class Input {
	public readonly VariableSelection Variables = new VariableSelection();
	public readonly SelectionConditions SelectionConditions = new SelectionConditions();
}
	
public class AnalyticOperation : INotifyPropertyChanged {
	public event PropertyChangedEventHandler PropertyChanged;

	public string Serialize() {
		using (MemoryStream ms = new MemoryStream())
		using (XmlWriter wt = XmlWriter.Create(ms)) {
			new XmlSerializer(GetType()).Serialize(wt, this);
			return System.Text.Encoding.UTF8.GetString(ms.ToArray());
		}
	}

	public static T Deserialize<T>(string xml) {
		XmlSerializer ser = new XmlSerializer(typeof(T));
		using (TextReader tr = new StringReader(xml)) {
			return (T)ser.Deserialize(tr);
		}
	}

	public string ToJSON() {
		using (MemoryStream ms = new MemoryStream()) {
			new DataContractJsonSerializer(GetType()).WriteObject(ms, this);
			return System.Text.Encoding.UTF8.GetString(ms.ToArray());
		}
	}

	public readonly Input Input = new Input();

	public virtual void OnPropertyChanged(string propertyName) {
		// Copying the delegate first means a handler removed between the null check and the call
		// cannot cause a null invocation.
		var changed = PropertyChanged;
		if (changed != null) changed(this, new PropertyChangedEventArgs(propertyName));
	}
}
}
