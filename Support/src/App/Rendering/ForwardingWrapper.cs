/*
 * Wraps ta and passes value type, read-only and sealed state, evaluation, recording and code
 * emission through to it, adding its own Id and Flags. Evaluation checks the flags first: strict
 * wrappers assert them, and others hint only when extended bits are set.
 */
namespace App.Rendering {
	internal sealed class ForwardingWrapper: WrapperBase, IWrapperTarget, IWrapperOwner {
		public ForwardingWrapper(int id, EntryFlags flags, bool strict, IWrapperOwner owner): base(owner) {
			Id = id;
			Flags = flags;
			Strict = strict;
		}
		public override System.Type ValueType {
			get {
				return ta.ValueType;
			}
		}
		public override bool IsReadOnly {
			get {
				return ta.IsReadOnly;
			}
		}
		public override bool IsSealed {
			get {
				return ta.IsSealed;
			}
		}
		/// <summary>
		/// True when any bit above the low three is set: Flags 9 gives 9 &amp; ~7 = 8, so true,
		/// while Flags 5 gives 0.
		/// </summary>
		bool HasExtendedFlags {
			get {
				return (Flags & ~(EntryFlags)7) != 0;
			}
		}
		/// <summary>
		/// Returns false instead of throwing when ta lacks IWrapperTarget; HasPendingWork and
		/// Dispatch likewise do nothing then.
		/// </summary>
		public bool ShouldEmit(Serialization.WriteContext state) {
			IWrapperTarget parentRead = ta as IWrapperTarget;
			return parentRead != null && parentRead.ShouldEmit(state);
		}
		public bool HasPendingWork() {
			IWrapperTarget parentNeedsState = ta as IWrapperTarget;
			return parentNeedsState != null && parentNeedsState.HasPendingWork();
		}
		/// <summary>
		/// A direct cast, so a ta without IWrapperTarget throws InvalidCastException here, as in
		/// WriteForward and Flush.
		/// </summary>
		public object GetInfo(Diagnostics callsite) {
			return ((IWrapperTarget)ta).GetInfo(callsite);
		}
		public void Dispatch(object obj, Serialization.WriteContext state, Scope scope) {
			IWrapperTarget parentTarget = ta as IWrapperTarget;
			if (parentTarget != null) {
				parentTarget.Dispatch(obj, state, scope);
			}
		}
		public void WriteForward(IEmitter il, EmitOptions options, Serialization.WriteContext state) {
			((IWrapperTarget)ta).WriteForward(il, options, state);
		}
		public void Flush(IEmitter il) {
			((IWrapperTarget)ta).Flush(il);
		}
		public override object Evaluate(object obj, Diagnostics callsite) {
			// Strict takes precedence: a strict wrapper asserts even when only low bits are set,
			// and never hints.
			if (Strict) {
				callsite.Assert(Flags);
			} else if (HasExtendedFlags) {
				callsite.Hint(Flags);
			}
			return ta.Evaluate(obj, callsite);
		}
		public override void RecordState(object obj, Recorder result) {
			// This wrapper's Id and Flags are recorded before ta records its own state.
			Recorder.Wf(Id, Flags, result);
			ta.RecordState(obj, result);
		}
		protected override void EmitHeader(IEmitter il, EmitOptions callStack) {
			il.J(Id);
			il.J((int)Flags);
			il.G();
			il.Ed(ReflectionHelper.n<string, System.Type>(il.Ei(typeof(Recorder)), "member", 676, 660));
			ta.EmitHeader(il, callStack);
		}
		protected override void EmitBody(IEmitter il, EmitOptions callStack) {
			// Joins both branches of Evaluate, so the body gets this extra step whenever Evaluate
			// would assert or hint.
			if (Strict || HasExtendedFlags) {
				il.G();
				il.J((int)Flags);
				il.Ed(ReflectionHelper.n<string, System.Type>(il.Ei(typeof(Diagnostics)), Strict ? "" : "cind", 678, 662));
			}
			ta.EmitBody(il, callStack);
		}
		internal readonly int Id;
		internal readonly EntryFlags Flags;
		readonly bool Strict;
	}
}
