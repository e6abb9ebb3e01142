// Stand-in for the vendor UI SDK's type library (SDKTYPELIBLib) and observer module (CWGenericSDKModule):
// access and observer kinds, connection states, and observers that tell a screen when a variable of
// the DTM's business object changes. Written from the callers in src/UI.
using System;
using System.Collections.Generic;
using CWBaseDefinitions;
using CWGenericBase;
using SELBERO.DTM.BusinessObject;

namespace SDKTYPELIBLib
{
    /// <summary>Where a control reads and writes; the stand-in has one place, the instance's data set.</summary>
    public enum enumSDKAccessType { Hmi, Odk, Standard, Read, ReadWrite, SDKACCESS_READ, SDKACCESS_WRITE }

    /// <summary>
    /// What an observer is told: the value kinds on every change of the value; OnFocus with the value
    /// when the screen comes into view (registered, shown again); progress is not raised by the stand-in.
    /// </summary>
    public enum enumSDKStdAttributeObserver { obsrValue, OnFocus, SDKOBSERVE_VALUE, SDKOBSERVE_PROGRESS }

    public enum enumSDKConnectionState { FSConnState_Disconnected, FSConnState_Connected }
}

namespace CWGenericSDKModule
{
    using SDKTYPELIBLib;

    public interface IXPObserverCallback
    {
        void OnUpdate(int iVariable, enumSDKStdAttributeObserver enObserver, object newValue);
    }

    /// <summary>Watches one variable; tells the callback its value now and on every change, under the value kinds it asked for.</summary>
    public class CWSingleObserver
    {
        private readonly string m_Name;
        private readonly IXPObserverCallback m_Callback;
        private readonly int m_Id;
        private readonly enumSDKStdAttributeObserver[] m_Attributes;
        private CWGenericDataType m_Object;

        public CWSingleObserver(enumSDKAccessType access, string variableName, IXPObserverCallback callback, int id, enumSDKStdAttributeObserver[] attributes)
        {
            m_Name = variableName; m_Callback = callback; m_Id = id; m_Attributes = attributes;
        }

        /// <summary>While set, changes are not reported (the screen's own writes).</summary>
        internal bool Muted { get; set; }

        internal void Attach(BaseBo bo)
        {
            m_Object = bo.GetObject(DATASET.ACC, m_Name);
            if (m_Object == null)
                return;
            m_Object.AddDelegate(Changed);
            Changed(m_Object);
            Focus();
        }

        internal void Focus()
        {
            if (m_Object != null && Array.IndexOf(m_Attributes, enumSDKStdAttributeObserver.OnFocus) >= 0)
                m_Callback.OnUpdate(m_Id, enumSDKStdAttributeObserver.OnFocus, m_Object.Value);
        }

        internal void Detach() { m_Object?.RemoveDelegate(Changed); }

        private void Changed(CWGenericDataType obj)
        {
            if (Muted)
                return;
            foreach (var a in m_Attributes)
                if (a == enumSDKStdAttributeObserver.obsrValue || a == enumSDKStdAttributeObserver.SDKOBSERVE_VALUE)
                    m_Callback.OnUpdate(m_Id, a, obj.Value);
        }
    }

    /// <summary>The observers of one screen; they start watching when added and stop when the screen goes.</summary>
    public class IXPComponentManager
    {
        private readonly BaseBo m_Bo;
        private readonly Dictionary<string, CWSingleObserver> m_Components = new Dictionary<string, CWSingleObserver>();

        public IXPComponentManager(BaseBo bo) { m_Bo = bo; }

        public void AddComponent(string key, CWSingleObserver observer)
        {
            m_Components[key] = observer;
            observer.Attach(m_Bo);
        }

        internal void Focus() { foreach (var o in m_Components.Values) o.Focus(); }

        internal void Mute(bool mute) { foreach (var o in m_Components.Values) o.Muted = mute; }

        internal void Clear()
        {
            foreach (var o in m_Components.Values) o.Detach();
            m_Components.Clear();
        }
    }
}
