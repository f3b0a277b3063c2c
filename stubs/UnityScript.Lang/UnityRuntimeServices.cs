/*
 * Stand-in for UnityScript's runtime library (not its code): only the late-bound helpers that the
 * compiled scripts in src/ call. The late-bound work itself is handed on to Boo.Lang's
 * RuntimeServices.
 */
using System;
using Boo.Lang.Runtime;

namespace UnityScript.Lang {
	public static class UnityRuntimeServices {
		// One step of a late-bound member chain whose value may be a copy of a struct.
		public abstract class ValueTypeChange {
			public object Target;
			public object Value;

			protected ValueTypeChange(object target, object value) {
				Target = target;
				Value = value;
			}

			internal abstract void WriteBack();
		}

		public class MemberValueTypeChange : ValueTypeChange {
			public string Member;

			public MemberValueTypeChange(object target, string member, object value) : base(target, value) {
				Member = member;
			}

			internal override void WriteBack() {
				RuntimeServices.SetProperty(Target, Member, Value);
			}
		}

		public static object Invoke(object target, string name, object[] args, Type scriptBaseType) {
			return RuntimeServices.Invoke(target, name, args);
		}

		public static object GetProperty(object target, string name) {
			return RuntimeServices.GetProperty(target, name);
		}

		// Writes each changed struct copy back into the member it was read from, innermost first;
		// a reference type was changed in place, so the chain stops there.
		public static void PropagateValueTypeChanges(ValueTypeChange[] changes) {
			foreach (ValueTypeChange change in changes) {
				if (!(change.Value is ValueType)) {
					break;
				}
				change.WriteBack();
			}
		}
	}

	public static class UnityBuiltins {
		public static int parseInt(string value) {
			return int.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
		}
	}
}
