/*
 * Checks that older settings keys are turned into the current action and column objects when an
 * element is built. Action buttons read runapp, actioninfo and linkinfo settings, but an action
 * already present in the XML is used as it is. Lists merge listcolumns, detailcolumns,
 * drilldowncolumns and sumcolumns into one column per index. They also report every column index
 * that their settings refer to.
 */
using System;
using System.Linq;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.Model.Elements;
using NorneDex.Shared.DAL.Configuration.Model.Lists;
using NorneDex.Shared.DAL.Configuration.XmlModel;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;
using Xunit;

namespace NorneDex.Tests.Configuration
{
    public class MigrationTests
    {
        /// <summary>
        /// Builds an action button from a settings string and an optional XML action and returns
        /// the action it ended up with.
        /// </summary>
        private static ActionBase ActionOf(string definitions, ActionBase xmlAction = null)
        {
            var item = new AppExcelContentItem { InputType = "actionbutton", Definitions = definitions, Action = xmlAction };
            return ((ActionButtonConfig)ElementConfigFactory.CreateElement(item)).Action;
        }

        [Fact]
        public void OldActionKeysBecomeActions()
        {
            // runapp with runappparamcell gives a RunAppAction even though actioninfo=share is
            // present as well.
            var runApp = Assert.IsType<RunAppAction>(ActionOf("runapp=42;runappparamcell=B1;actioninfo=share"));
            Assert.Equal(("42", "B1"), (runApp.AppId, runApp.ParamCell));
            Assert.IsType<AddFavoriteAction>(ActionOf("actioninfo=makefavorite"));
            // An actioninfo value with no mapping produces no action.
            Assert.Null(ActionOf("actioninfo=Print"));

            // linkinfo is a comma list of key:value pairs split at the first colon, so "value:a:b"
            // keeps "a:b". type:filter selects FilterListAction.
            var filter = Assert.IsType<FilterListAction>(ActionOf("linkinfo=type:filter,component:List1,data:Name,value:a:b,clearfilters:true"));
            Assert.Equal(("List1", "Name", "a:b", true), (filter.ComponentName, filter.ColumnCaption, filter.Value, filter.ClearFilters));
            // Without a type, a link naming a page becomes a JumpToAction.
            Assert.Equal("p2", Assert.IsType<JumpToAction>(ActionOf("linkinfo=component:C,page:p2")).PageId);

            var stored = new SaveAction();
            // The XML action is returned as the very same instance, and the actioninfo setting is
            // ignored.
            Assert.Same(stored, ActionOf("actioninfo=share", stored));
        }

        [Fact]
        public void OldColumnKeysBecomeColumns()
        {
            // listcolumns entries are index:width:type and detailcolumns entries are
            // index:detailtype:permissions:defaultcell. List and detail positions are the entry's
            // order counting from 1, while drilldown and sum positions count from 0.
            var list = new GridListConfig(new AppExcelContentItem
            {
                InputType = "output", ContentType = "list",
                Definitions = "listcolumns=2:80:text,3;detailcolumns=3:text:readwrite:C1,4:number;drilldowncolumns=4;sumcolumns=3"
            });

            // Worked through: column 2 is first in listcolumns (position 1, width 80). Column 3 is
            // second there and first in detailcolumns, and has sum position 0. Column 4 is second
            // in detailcolumns and has drilldown position 0.
            Assert.Equal(new[]
            {
                "2|text||80|1|||||",
                "3||text||2|1|ReadWrite|C1||0",
                "4||number|||2|||0|",
            }, list.Columns.Select(c =>
                $"{c.Index}|{c.Type}|{c.DetailType}|{c.Width}|{c.ListPosition}|{c.DetailPosition}|{c.Permissions}|{c.DefaultValueCell}|{c.DrilldownPosition}|{c.SumPosition}"));
        }

        [Fact]
        public void ListNeedsItsColumnsAndTheColumnsItsSettingsName()
        {
            // The settings name columns 5, 7, 9, 8 and 3; the item's own columns are "distance", 5
            // and 2.
            var list = new GridListConfig(new AppExcelContentItem
            {
                InputType = "output", ContentType = "list",
                Definitions = "sortcolumn=5;idcolumn=7,x;locationcolumns=9,8;groupcolumn=3",
                Columns = new[] { "distance", "5", "2" }.Select(x => new AppColumn { Index = x }).ToList()
            });

            // Indexes are collected from the columns and from every setting, then sorted without
            // duplicates. Non-numeric "distance" and "x" are left out, and 5 appears once.
            Assert.Equal(new[] { 2, 3, 5, 7, 8, 9 }, list.GetAllColumnIndexes());
        }
    }
}
