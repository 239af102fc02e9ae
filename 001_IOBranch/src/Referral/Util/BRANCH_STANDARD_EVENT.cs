/*
 * Exposes the constants of a Java enum to C# code on Android, where each C# object is a thin
 * wrapper over a Java object rather than a copy of its data. Every static property reads one
 * static field of the Java enum class through the shared _members table and wraps the returned
 * Java reference. Name, ValueOf and Values call the enum's Java methods the same way. No value is
 * cached on the managed side, so each access makes a fresh JNI call.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Referral.Util {
	/// <summary>
	/// Wraps an existing Java class instead of creating a new one, so the Java type must already be
	/// loaded in the app for any member here to work.
	/// </summary>
	[global::Android.Runtime.RegisterAttribute ("io/branch/referral/util/BRANCH_STANDARD_EVENT", DoNotGenerateAcw=true)]
	public sealed class BRANCH_STANDARD_EVENT : global::Java.Lang.Enum {
		
		[Register ("ACHIEVE_LEVEL")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT AchieveLevel {
			get {
				// The lookup key is the Java field name, then a dot, then the field's JNI type
				// descriptor. A wrong descriptor makes the field lookup fail at runtime rather
				// than at build time. TransferLocalRef hands the local reference returned by the
				// field read to the wrapper, which then owns it and releases it.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("ACHIEVE_LEVEL.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("ADD_PAYMENT_INFO")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT AddPaymentInfo {
			get {
				// Same pattern as AchieveLevel: one static field read per access, wrapped with
				// ownership of the local reference transferred.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("ADD_PAYMENT_INFO.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("ADD_TO_CART")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT AddToCart {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("ADD_TO_CART.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("ADD_TO_WISHLIST")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT AddToWishlist {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("ADD_TO_WISHLIST.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("CLICK_AD")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT ClickAd {
			get {
				// The descriptor after the dot names this enum type itself, because every constant
				// is a field of its own enum class.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("CLICK_AD.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("COMPLETE_REGISTRATION")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT CompleteRegistration {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("COMPLETE_REGISTRATION.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("COMPLETE_STREAM")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT CompleteStream {
			get {
				// Two accesses to this property make two JNI field reads. Code that compares
				// constants should not assume the two wrappers are the same C# reference; Equals
				// is the safer comparison.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("COMPLETE_STREAM.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("COMPLETE_TUTORIAL")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT CompleteTutorial {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("COMPLETE_TUTORIAL.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("INITIATE_PURCHASE")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT InitiatePurchase {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("INITIATE_PURCHASE.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("INITIATE_STREAM")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT InitiateStream {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("INITIATE_STREAM.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("INVITE")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT Invite {
			get {
				// The Register name must match the Java constant exactly, including case.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("INVITE.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("LOGIN")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT Login {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("LOGIN.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("PURCHASE")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT Purchase {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("PURCHASE.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("RATE")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT Rate {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("RATE.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("RESERVE")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT Reserve {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("RESERVE.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("SEARCH")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT Search {
			get {
				// Each of these properties differs only in the field name. A new Java constant
				// needs a matching Register attribute and the same key format to be reachable from
				// C#.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("SEARCH.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("SHARE")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT Share {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("SHARE.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("SPEND_CREDITS")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT SpendCredits {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("SPEND_CREDITS.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("START_TRIAL")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT StartTrial {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("START_TRIAL.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("SUBSCRIBE")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT Subscribe {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("SUBSCRIBE.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("UNLOCK_ACHIEVEMENT")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT UnlockAchievement {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("UNLOCK_ACHIEVEMENT.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("VIEW_AD")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT ViewAd {
			get {
				// The Java constants VIEW_AD, VIEW_CART, VIEW_ITEM and VIEW_ITEMS are distinct
				// fields, so each needs its own key.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("VIEW_AD.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("VIEW_CART")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT ViewCart {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("VIEW_CART.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("VIEW_ITEM")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT ViewItem {
			get {
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("VIEW_ITEM.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		[Register ("VIEW_ITEMS")]
		public static global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT ViewItems {
			get {
				// VIEW_ITEMS differs from VIEW_ITEM by one letter. A mistyped key would silently
				// point at the other constant or fail the lookup.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT>(_members.StaticFields.GetObjectValue ("VIEW_ITEMS.Lio/branch/referral/util/BRANCH_STANDARD_EVENT;").Handle, JniHandleOwnership.TransferLocalRef);
			}
		}
		
		/// <summary>
		/// Handle of the Java class object, taken from the shared member table. The new modifier
		/// hides the inherited member of the same name so that code in this type resolves to this
		/// enum's class.
		/// </summary>
		internal static new IntPtr class_ref {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get {
				return _members;
			}
		}
		
		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
		[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}


		/// <summary>
		/// Called by the runtime when it wraps a Java reference, for example from the GetObject
		/// calls in the properties above. It is internal, so callers cannot build a constant from
		/// an arbitrary handle. The transfer value decides whether the wrapper takes over the
		/// reference.
		/// </summary>
		internal BRANCH_STANDARD_EVENT (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public unsafe string Name {
			
			[global::Android.Runtime.RegisterAttribute ("getName", "()Ljava/lang/String;", "")]
			get {
				// Calls Java getName on this instance. The result is a local reference to a Java
				// string.
				var __rm = _members.InstanceMethods.InvokeAbstractObjectMethod ("getName.()Ljava/lang/String;", this, null);
				// Converts the Java string to a C# string and, through TransferLocalRef, releases
				// the local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Built once, from the JNI class name and the managed type, before any static member above
		/// first uses it. All field reads and method calls in this type share this one instance.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/referral/util/BRANCH_STANDARD_EVENT", typeof (BRANCH_STANDARD_EVENT));
		
		[global::Android.Runtime.RegisterAttribute ("valueOf", "(Ljava/lang/String;)Lio/branch/referral/util/BRANCH_STANDARD_EVENT;", "")]
		public static unsafe global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT ValueOf (string name)
		{
			// Creates a Java string as a local reference, which must be freed by hand because no
			// wrapper takes ownership of it.
			IntPtr native_name = JNIEnv.NewString (name);
			try {
				// One argument slot on the stack matches the single String parameter in the method
				// signature. The pointer must not outlive this call.
				JniArgumentValue* __args = stackalloc JniArgumentValue [1];
				__args [0] = new JniArgumentValue (native_name);
				// Java valueOf throws for a name that matches no constant. That exception surfaces
				// here, and the finally block still frees the argument string. The match is on the
				// exact Java constant name, for example "LOGIN", not the C# property name Login.
				var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/branch/referral/util/BRANCH_STANDARD_EVENT;", __args);
				// Wraps the returned constant and takes ownership of its local reference.
				return global::Java.Lang.Object.GetObject<global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				// Runs on both success and failure, so the temporary Java string never leaks, even
				// when valueOf throws.
				JNIEnv.DeleteLocalRef (native_name);
			}
		}

		[global::Android.Runtime.RegisterAttribute ("values", "()[Lio/branch/referral/util/BRANCH_STANDARD_EVENT;", "")]
		public static unsafe global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT[] Values ()
		{
			// Java values() returns a new array on each call. JNIEnv.GetArray copies its elements
			// into a managed array of wrappers and, via TransferLocalRef, releases the Java array
			// reference. Changing the returned array therefore affects neither the enum nor later
			// calls.
			return (global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/branch/referral/util/BRANCH_STANDARD_EVENT;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Branch.Referral.Util.BRANCH_STANDARD_EVENT));
		}
	}
}
