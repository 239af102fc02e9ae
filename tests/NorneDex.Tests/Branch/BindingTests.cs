/*
 * Checks that the Branch binding passes each call through to Java with the right class, member,
 * JNI signature and arguments. Each object is built and called through its C# API, and then the
 * calls recorded in StandInJavaVM.Calls are looked up by target object and Java member name.
 * Collections, dictionaries, arrays, numbers, booleans, Java peers such as the activity, and null
 * must all arrive as the values that were passed in.
 */
using System.Collections.Generic;
using System.Linq;
using Android.App;
using IO.Branch.Indexing;
using IO.Branch.Referral.Util;
using Java.Interop;
using Xunit;

namespace NorneDex.Tests.Branch
{
    public class BindingTests
    {
        [Fact]
        public void TheBindingHandsJavaItsValuesAndPeers()
        {
            var activity = new Activity();
            var content = new BranchUniversalObject();
            content.SetTitle("Kitchen inventory");
            content.AddKeyWords(new List<string> { "kitchen", "stock" });
            content.UserCompletedAction("share", new Dictionary<string, string> { ["shelf"] = "3" });
            var link = new LinkProperties();
            link.SetDuration(3600);
            var style = new ShareSheetStyle(activity, "Look at this app", "Kitchen inventory");
            style.ExcludeFromShareSheet(new[] { "com.example.mail" });
            style.SetAsFullWidthStyle(true);
            // This event is only built and given a revenue so that its setRevenue call can be
            // inspected; it is never sent.
            var revenue = new BranchEvent("purchase");
            revenue.SetRevenue(12.5);
            content.ShowShareSheet(activity, link, style, null);
            // Reading the Title property has to record a getTitle call, which the last assertion
            // checks.
            _ = content.Title;

            // Single throws unless exactly one call matches the target and member, so every member
            // checked below must be called once per object. A second setTitle on content would
            // make the lookup fail.
            JniCall Call(object target, string member) => StandInJavaVM.Calls.Single(call => call.Target == target && call.Member == member);
            // Constructors are recorded under the member name "<init>", with the Java class name
            // written in slash form.
            Assert.Equal("io/branch/indexing/BranchUniversalObject", Call(content, "<init>").ClassName);
            // The JNI descriptor takes a String and returns the BranchUniversalObject itself, so
            // setters chain on the Java side.
            Assert.Equal("(Ljava/lang/String;)Lio/branch/indexing/BranchUniversalObject;", Call(content, "setTitle").Signature);
            Assert.Equal(new object[] { "Kitchen inventory" }, Call(content, "setTitle").Arguments);
            Assert.Equal(new[] { "kitchen", "stock" }, (IList<string>)Call(content, "addKeyWords").Arguments[0]);
            Assert.Equal("share", Call(content, "userCompletedAction").Arguments[0]);
            Assert.Equal("3", ((IDictionary<string, string>)Call(content, "userCompletedAction").Arguments[1])["shelf"]);
            Assert.Equal(new object[] { 3600 }, Call(link, "setDuration").Arguments);
            Assert.Equal(new object[] { activity, "Look at this app", "Kitchen inventory" }, Call(style, "<init>").Arguments);
            Assert.Equal(new[] { "com.example.mail" }, (string[])Call(style, "excludeFromShareSheet").Arguments[0]);
            Assert.Equal(new object[] { true }, Call(style, "setAsFullWidthStyle").Arguments);
            Assert.Equal(new object[] { 12.5 }, Call(revenue, "setRevenue").Arguments);
            // The null callback is passed through as a null argument in the fourth position and is
            // not dropped.
            Assert.Equal(new object[] { activity, link, style, null }, Call(content, "showShareSheet").Arguments);
            Assert.Equal(("getTitle", "()Ljava/lang/String;"), (Call(content, "getTitle").Member, Call(content, "getTitle").Signature));
        }
    }
}
