// Stand-in for UnityEngine.MonoBehaviour, written for this project's scripts: no Unity here.
// Engine messages, Invoke and coroutines are found by name on private methods, as Unity finds them.
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.ExceptionServices;

namespace UnityEngine;

public class MonoBehaviour : Behaviour {

    internal bool awoken, started, live;
    private List<(string method, float due)> invokes = new List<(string, float)>();
    private List<(IEnumerator routine, float due)> routines = new List<(IEnumerator, float)>();

    public void Invoke (string methodName, float time) {
        invokes.Add((methodName, Time.fixedTime + time));
    }

    public void StartCoroutine (string methodName) {
        StartCoroutine(methodName, null);
    }

    /// <summary>
    /// Runs at once up to the first yield; null waits a frame, WaitForSeconds its time.
    /// </summary>
    public void StartCoroutine (string methodName, object value) {
        Step((IEnumerator)Send(methodName, value));
    }

    private void Step (IEnumerator routine) {
        if (routine.MoveNext()) {
            WaitForSeconds wait = routine.Current as WaitForSeconds;
            routines.Add((routine, Time.fixedTime + (wait == null ? Time.deltaTime : wait.seconds)));
        }
    }

    internal void RunDue () {
        foreach (var invoke in invokes.Where(i => Engine.IsDue(i.due)).ToList()) {
            invokes.Remove(invoke);
            Send(invoke.method);
        }
        foreach (var routine in routines.Where(r => Engine.IsDue(r.due)).ToList()) {
            routines.Remove(routine);
            Step(routine.routine);
        }
    }

    /// <summary>
    /// Awake once when it first becomes active, then OnEnable; OnDisable when it stops being so.
    /// </summary>
    internal void Refresh () {
        bool now = enabled && gameObject.activeInHierarchy;
        if (now == live) {
            return;
        }
        live = now;
        if (now && !awoken) {
            awoken = true;
            Send("Awake");
        }
        Send(now ? "OnEnable" : "OnDisable");
    }

    internal object Send (string method, params object[] args) {
        MethodInfo found = GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        if (found == null) {
            return null;
        }
        try {
            return found.Invoke(this, found.GetParameters().Length == 0 ? null : args);
        } catch (TargetInvocationException e) {
            ExceptionDispatchInfo.Capture(e.InnerException).Throw();
            return null;
        }
    }

    internal override Component CloneTo (GameObject owner) {
        MonoBehaviour copy = (MonoBehaviour)base.CloneTo(owner);
        copy.awoken = copy.started = copy.live = false;
        copy.invokes = new List<(string, float)>();
        copy.routines = new List<(IEnumerator, float)>();
        return copy;
    }
}
