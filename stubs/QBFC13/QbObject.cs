// Stands in for the QBFC13 COM objects (requests, responses, value holders, lists and returned
// records): one object answers any interface of the interop and keeps in memory what is set on it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;

namespace QBFC13Lib
{
    internal sealed class QbObject : RealProxy
    {
        public readonly Type Interface;
        /// <summary>Properties read or set so far, by name: child objects, or plain values such as ortype.</summary>
        public readonly Dictionary<string, object> Values = new Dictionary<string, object>();
        /// <summary>List elements, in the order appended or added.</summary>
        public readonly List<object> Items = new List<object>();
        public object Value;
        public bool HasValue;
        public string Macro;

        private QbObject(Type type) : base(type)
        {
            Interface = type;
        }

        public static object Create(Type type)
        {
            return new QbObject(type).GetTransparentProxy();
        }

        public static T Create<T>()
        {
            return (T)Create(typeof(T));
        }

        public static QbObject Of(object proxy)
        {
            return proxy != null && RemotingServices.IsTransparentProxy(proxy) ? RemotingServices.GetRealProxy(proxy) as QbObject : null;
        }

        /// <summary>The child object of a property, created on first use like QBFC does.</summary>
        public QbObject Child(string name)
        {
            var property = Interface.GetProperty(name);
            return Of(Get(name, property != null ? property.PropertyType : typeof(IQBBase)));
        }

        private object Get(string name, Type type)
        {
            object result;
            if (!Values.TryGetValue(name, out result))
            {
                result = type.IsInterface ? Create(type) : type.IsValueType ? Activator.CreateInstance(type) : null;
                if (type.IsInterface)
                    Values[name] = result;
            }
            return result;
        }

        public object GetValue(string name)
        {
            object child;
            if (!Values.TryGetValue(name, out child)) return null;
            var holder = Of(child);
            return holder == null ? child : holder.HasValue ? holder.Value : null;
        }

        public void SetValue(string name, object value)
        {
            var holder = Child(name);
            holder.Value = value;
            holder.HasValue = true;
        }

        public override IMessage Invoke(IMessage message)
        {
            var call = (IMethodCallMessage)message;
            var method = (MethodInfo)call.MethodBase;
            object result = null;
            switch (method.Name)
            {
                case "SetValue": Value = call.Args[0]; HasValue = true; break;
                case "SetEmpty": Value = ""; HasValue = true; break;
                case "SetValueUseMacro": Macro = (string)call.Args[0]; break;
                case "GetValue": result = HasValue ? Value : method.ReturnType.IsValueType ? Activator.CreateInstance(method.ReturnType) : null; break;
                case "IsSet": result = HasValue; break;
                case "get_Count": result = Items.Count; break;
                case "GetAt": result = Items[(int)call.Args[0]]; break;
                case "Add": Items.Add(call.Args[0]); break;
                case "Append": result = Create(method.ReturnType); Items.Add(result); break;
                default:
                    // A method that none of these cases handles, such as QBFC's ToXMLString of a
                    // request set, throws NotSupportedException in this stub.
                    if (method.Name.StartsWith("Append") && method.Name.EndsWith("Rq"))
                    {
                        // The request's interface is named by the method: AppendInvoiceAddRq gives IInvoiceAdd.
                        var name = method.Name.Substring(6, method.Name.Length - 8);
                        result = Create(typeof(IQBBase).Assembly.GetType("QBFC13Lib.I" + name) ?? method.ReturnType);
                        Child("RequestList").Items.Add(result);
                    }
                    else if (method.Name.StartsWith("set_"))
                        Values[method.Name.Substring(4)] = call.Args[0];
                    else if (method.Name.StartsWith("get_"))
                        result = Get(method.Name.Substring(4), method.ReturnType);
                    else
                        throw new NotSupportedException(Interface.Name + "." + method.Name);
                    break;
            }
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }

        /// <summary>Every object below this one, this one first.</summary>
        public IEnumerable<QbObject> Descendants()
        {
            yield return this;
            foreach (var child in Values.Values.Concat(Items).Select(Of).Where(c => c != null))
                foreach (var d in child.Descendants())
                    yield return d;
        }
    }
}
