/*
 * Routes named messages between registered model and view objects, using message definitions read
 * from XML resources. LoadMessagesMetadata must run first: it loads the root file, stores each
 * message element under its upper-cased id, and follows include elements recursively. SendToModel
 * handles a message on the caller's thread, while SendToView posts it to RootDispatcher. Each send
 * looks up the definition and chooses a handler class and a target method, using defaults when
 * none are given. It finds the registered object whose short type name matches target_class and
 * passes everything to the handler. The single shared object is Instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using System.Xml.Linq;
using Framework.Silverlight.Client;
using System.IO;

namespace Framework.Silverlight.Client {
  public class CxModelViewBridge {

    /// <summary>
    /// Combined with COMPONENT_URI_PART and a file name, this forms a resource URI, e.g.
    /// "Messages.xml" becomes "Framework.Silverlight.Client;component/Messages.xml".
    /// </summary>
    private const string NAMESPACE_URI_PART = "Framework.Silverlight.Client;";
    private const string COMPONENT_URI_PART = "component/";
    /// <summary>
    /// Matches SendMessage's signature so the dispatcher can invoke it.
    /// </summary>
    private delegate void CrossThreadDelegate(string messageId, NxMessageDirection direction, params object[] prms);

    /// <summary>
    /// Odkaz na root Dispatchera. Je potřeba při posílání zpráv do view od controleru a collection předaných v argumentech.
    /// Jinak se dějí cross threading exceptions.
    /// </summary>
    public Dispatcher RootDispatcher { get; set; }

    /// <summary>
    /// Registered targets are searched in registration order, and the first one with a matching
    /// short type name wins.
    /// </summary>
    private readonly List<object> m_Models = new List<object>();

    private readonly List<object> m_Views = new List<object>();

    /// <summary>
    /// Keys are message ids in upper case, so lookups ignore the case of the id.
    /// </summary>
    private readonly Dictionary<string, XElement> m_Messages = new Dictionary<string, XElement>();

    /// <summary>
    /// Private, so Instance is the only object of this class.
    /// </summary>
    private CxModelViewBridge() {

    }

    public void SendToModel(string messageId, params object[] prms) {
      SendMessage(messageId, NxMessageDirection.ToModel, prms);
    }

    public void SendToView(string messageId, params object[] prms) {
      // Returns before the message is handled, so an unknown id or missing target raises its
      // exception on the dispatcher thread, not to the caller.
      RootDispatcher.BeginInvoke(new CrossThreadDelegate(SendMessage), messageId, NxMessageDirection.ToView, prms);
    }

    private void SendMessage(string messageId, NxMessageDirection direction, params object[] prms) {

      if (!m_Messages.ContainsKey(messageId.ToUpper())) {
        string msg = "Mesage with Id '{0}' is not defined in messages XML.";
        throw new ExApplicationException(msg, messageId);
      }

      XElement message = m_Messages[messageId.ToUpper()];

      XAttribute targetClassIdAttr = message.Attribute("target_class");
      if (targetClassIdAttr == null) {
        string msg = "The 'target_class' attribute is not defined in '{0}' message.";
        throw new ExApplicationException(msg, messageId);
      }

      //Pokud neni definována handler class je použita default CxBaseMessageHandler
      XAttribute handlerClassAttr = message.Attribute("handler_class_id");
      // With no handler_class_id, the handler named "BaseMessageHandler" is created.
      string handlerClassName = handlerClassAttr == null ? "BaseMessageHandler" : handlerClassAttr.Value;

      //Nacti handler a aktivuj
      CxBaseMessageHandler handler = (CxBaseMessageHandler) CxTypeActivator.CreateInstance(handlerClassName);

      //Pokud neni definována target method je target method nazvana stejne jako zpráva
      XAttribute methodAttr = message.Attribute("target_method");
      // The default method name is the message id exactly as passed, not the upper-cased key.
      string targetMethodName = methodAttr == null ? messageId : methodAttr.Value;

      // Throws when no registered object of this direction has the given short type name.
      object target = GetTarget(targetClassIdAttr.Value, direction);

      //Nahraj definované typy target method paramtetrů nebo pokud nejsou definovany - default = prázdné pole
      XAttribute methParams = message.Attribute("target_method_params_types");
      // With no declared types, the handler receives an empty array.
      Type[] methTypesParams = methParams == null ? new Type[] { } : GetTargetMethodParamsTypes(methParams);

      handler.Handle(target, targetMethodName, methTypesParams, prms);
    }

    private Type[] GetTargetMethodParamsTypes(XAttribute paramsTypesAttr) {
      // Splits on every comma without trimming, so names that themselves contain commas or spaces
      // are not resolved as intended. Type.GetType returns null for a name it cannot resolve.
      string[] ptypes= paramsTypesAttr.Value.Split(',');
      Type[] types = new Type[ptypes.Length];
      for (int i = 0; i < ptypes.Length; i++) {
        types[i] = Type.GetType(ptypes[i]);
      }
      return types;
    }

    private object GetTarget(string targetTypeName, NxMessageDirection direction) {
      // ToView searches views, and every other direction searches models.
      if (direction == NxMessageDirection.ToView) {
        foreach (var view in m_Views) {
          // porovnává se název typu view bez namespace
          // pokud je např Framework.Silverlight.Client.CardList -> porovná se jenom CardList
          if (view.GetType().Name == targetTypeName) return view;
        }
        throw new ExApplicationException("View vith type name '{0}' does not exists", targetTypeName);
      } else
      {
        foreach (var model in m_Models) {
          if (model.GetType().Name == targetTypeName) return model;
        }
        throw new ExApplicationException("Model vith type name '{0}' does not exists", targetTypeName);
      }
    }

    public void AddModelToBridge(object model) {
      // List.Contains compares with Equals, so re-adding the same object is ignored.
      if (!m_Models.Contains(model)) {
        m_Models.Add(model);
      }
    }

    public void AddViewToBridge(object view) {
      if (!m_Views.Contains(view)) {
        m_Views.Add(view);
      }
    }


    public void RemoveModelFromBridge(object model) {
      // Removing an object that was never added does nothing.
      if (m_Models.Contains(model)) {
        m_Models.Remove(model);
      }
    }

    public void RemoveViewFromBridge(object view) {
      if (m_Views.Contains(view)) {
        m_Views.Remove(view);
      }
    }

    /// <summary>
    /// Messages of a file are stored before its includes are followed, depth-first. The dictionary
    /// is never cleared, so loading the same ids again throws a duplicate-id exception.
    /// </summary>
    public void LoadMessagesMetadata(string rootMessagesXml) {
      XDocument doc = GetMessagesXml(rootMessagesXml);
      ParseMessages(doc);
      ParseIncludes(doc);
    }

    private XDocument GetMessagesXml(string filename) {
      string path = NAMESPACE_URI_PART + COMPONENT_URI_PART + filename;
      var res = Application.GetResourceStream(new Uri(path, UriKind.RelativeOrAbsolute));
      // GetResourceStream returns null when no resource exists at that URI.
      if (res == null) throw new ExApplicationException("Root messages file '{0}' is not defined.", filename);
      using (res.Stream) {
        return XDocument.Load(res.Stream);
      }
    }

    private void ParseMessages(XContainer msgDoc) {

      //Načti všecny message zprávy do pole
      var messages = msgDoc.Elements("ViewModelBridge").Elements("message").Select(messageXml => messageXml);
      
      foreach(XElement message in  messages) {
        XAttribute msgId = message.Attribute("id");
        if (msgId == null) throw new ExApplicationException("The 'Id' attribute is not defined for message node.");
        // Ids that differ only in case count as duplicates, also across included files.
        if (m_Messages.ContainsKey(msgId.Value.ToUpper())) throw new ExApplicationException("Message node with Id '{0}' already exists.", msgId.Value);
        m_Messages.Add(msgId.Value.ToUpper(), message);
      }
    }

    private void ParseIncludes(XContainer msgDoc) {

      //Nacti včdechny includes do pole
      var includes = msgDoc.Elements("ViewModelBridge").Elements("include").Select(includeXml => includeXml);

      foreach (XElement include in includes) {
        XAttribute fileAttr = include.Attribute("file");
        if (fileAttr == null) throw new ExApplicationException("The 'file' attribute is not defined for include node.");

        XDocument doc = GetMessagesXml(fileAttr.Value);

        // Pokud include obsahuje vložený include znovu volej obsluhu pro zpracování inklude a message
        ParseMessages(doc);
        // Includes inside an included file are processed the same way, recursively.
        ParseIncludes(doc);
      }
    }

    public static readonly CxModelViewBridge Instance = new CxModelViewBridge();
  }
}
