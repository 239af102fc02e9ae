/*
 * Exposes the Java enum BranchUniversalObject.CONTENT_INDEX_MODE to .NET. The constants are read
 * on demand from Java static fields, and ValueOf and Values call the enum's static methods; all of
 * these go through the single _members table bound to the Java class name. Instances are wrapped
 * from existing Java handles, which is how setters such as SetContentIndexingMode receive and pass
 * them.
 */
using System;
using Android.Runtime;
using Java.Interop;

namespace IO.Branch.Indexing {
	public partial class BranchUniversalObject {
		// Metadata.xml XPath class reference: path="/api/package[@name='io.branch.indexing']/class[@name='BranchUniversalObject.CONTENT_INDEX_MODE']"
		[global::Android.Runtime.Register ("io/branch/indexing/BranchUniversalObject$CONTENT_INDEX_MODE", DoNotGenerateAcw=true)]
		public sealed class CONTENT_INDEX_MODE : global::Java.Lang.Enum {

			[Register ("PRIVATE")]
			public static global::IO.Branch.Indexing.BranchUniversalObject.CONTENT_INDEX_MODE Private {
				// Each access reads the PRIVATE static field again through JNI and wraps the
				// returned local reference, which the wrapper takes over.
				get { return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject.CONTENT_INDEX_MODE> (_members.StaticFields.GetObjectValue ("PRIVATE.Lio/branch/indexing/BranchUniversalObject$CONTENT_INDEX_MODE;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			[Register ("PUBLIC")]
			public static global::IO.Branch.Indexing.BranchUniversalObject.CONTENT_INDEX_MODE Public {
				// Same for PUBLIC. The field name and its enum type signature must match the Java
				// declaration for the lookup to succeed.
				get { return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject.CONTENT_INDEX_MODE> (_members.StaticFields.GetObjectValue ("PUBLIC.Lio/branch/indexing/BranchUniversalObject$CONTENT_INDEX_MODE;").Handle, JniHandleOwnership.TransferLocalRef); }
			}

			internal static IntPtr class_ref {
				get {
					return _members.JniPeerType.PeerReference.Handle;
				}
			}

			[global::System.Diagnostics.DebuggerBrowsable (global::System.Diagnostics.DebuggerBrowsableState.Never)]
			[global::System.ComponentModel.EditorBrowsable (global::System.ComponentModel.EditorBrowsableState.Never)]
			public override global::Java.Interop.JniPeerMembers JniPeerMembers {
				get { return _members; }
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
			/// Wraps an existing Java constant by handle; the transfer argument says whether the
			/// wrapper takes over the reference. The constructor is internal, so outside code
			/// obtains constants through the properties, ValueOf or Values rather than by
			/// construction.
			/// </summary>
			internal CONTENT_INDEX_MODE (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
			{
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.indexing']/class[@name='BranchUniversalObject.CONTENT_INDEX_MODE']/method[@name='valueOf' and count(parameter)=1 and parameter[1][@type='java.lang.String']]"
			[Register ("valueOf", "(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject$CONTENT_INDEX_MODE;", "")]
			public static unsafe global::IO.Branch.Indexing.BranchUniversalObject.CONTENT_INDEX_MODE ValueOf (string name)
			{
				// The name becomes a Java string local reference, deleted in finally whether
				// valueOf returns or throws. For example, ValueOf("PUBLIC") asks Java for the
				// constant the Public property also reads, and Java's valueOf rejects a name
				// matching no constant with an exception.
				IntPtr native_name = JNIEnv.NewString (name);
				try {
					JniArgumentValue* __args = stackalloc JniArgumentValue [1];
					__args [0] = new JniArgumentValue (native_name);
					var __rm = _members.StaticMethods.InvokeObjectMethod ("valueOf.(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject$CONTENT_INDEX_MODE;", __args);
					return global::Java.Lang.Object.GetObject<global::IO.Branch.Indexing.BranchUniversalObject.CONTENT_INDEX_MODE> (__rm.Handle, JniHandleOwnership.TransferLocalRef);
				} finally {
					JNIEnv.DeleteLocalRef (native_name);
				}
			}

			// Metadata.xml XPath method reference: path="/api/package[@name='io.branch.indexing']/class[@name='BranchUniversalObject.CONTENT_INDEX_MODE']/method[@name='values' and count(parameter)=0]"
			[Register ("values", "()[Lio/branch/indexing/BranchUniversalObject$CONTENT_INDEX_MODE;", "")]
			public static unsafe global::IO.Branch.Indexing.BranchUniversalObject.CONTENT_INDEX_MODE[] Values ()
			{
				// The Java array reference is taken over and converted into a managed
				// CONTENT_INDEX_MODE array, in the order that Java's values() returns.
				return (global::IO.Branch.Indexing.BranchUniversalObject.CONTENT_INDEX_MODE[]) JNIEnv.GetArray (_members.StaticMethods.InvokeObjectMethod ("values.()[Lio/branch/indexing/BranchUniversalObject$CONTENT_INDEX_MODE;", null).Handle, JniHandleOwnership.TransferLocalRef, typeof (global::IO.Branch.Indexing.BranchUniversalObject.CONTENT_INDEX_MODE));
			}

			/// <summary>
			/// Binds the wrapper to the Java class name. The static field reads and static calls
			/// above resolve their IDs through it.
			/// </summary>
			static readonly JniPeerMembers _members = new XAPeerMembers ("io/branch/indexing/BranchUniversalObject$CONTENT_INDEX_MODE", typeof (global::IO.Branch.Indexing.BranchUniversalObject.CONTENT_INDEX_MODE));
		}
	}
}
