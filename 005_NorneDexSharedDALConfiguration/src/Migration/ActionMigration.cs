/*
 * Resolves the action attached to a configured element. An action already in the element's XML
 * model wins. Otherwise the legacy definitions are checked in a fixed order: runapp, then
 * actioninfo, then linkinfo. The first key whose string is non-null decides the result on its own.
 * Each private parser turns that string into a concrete ActionBase subclass, and null comes back
 * when no source yields an action.
 */
using System;
using System.Linq;
using NorneDex.Shared.DAL.Configuration.DefinitionsModel;
using NorneDex.Shared.DAL.Configuration.Model;
using NorneDex.Shared.DAL.Configuration.XmlModel.Actions;

namespace NorneDex.Shared.DAL.Configuration.Migration
{
    public static class ActionMigration
    {
        public static ActionBase GetAction(ElementConfig config)
        {
            if (config == null)
            {
                return null;
            }

            if (config.Xml.Action != null)
            {
                return config.Xml.Action;
            }

            Definitions definitions = config.Definitions;

            // A non-null runapp ends the search even when actioninfo or linkinfo are also set;
            // runappparamcell is read only in this branch and may pass null through.
            string runApp = definitions["runapp"].ToString();
            if (runApp != null)
            {
                return ParseRunApp(runApp, definitions["runappparamcell"].ToString());
            }

            string actionInfo = definitions["actioninfo"].ToString();
            // Once actioninfo is non-null its result is returned as it is, so an unrecognised
            // value gives null without falling back to linkinfo.
            if (actionInfo != null)
            {
                return ParseActionInfo(actionInfo);
            }

            string linkInfo = definitions["linkinfo"].ToString();
            if (linkInfo != null)
            {
                return ParseLinkInfo(linkInfo);
            }

            return null;
        }

        private static ActionBase ParseRunApp(string runApp, string paramCell)
        {
            var action = new RunAppAction
            {
                AppId = runApp,
                ParamCell = paramCell
            };

            return action;
        }

        private static ActionBase ParseActionInfo(string actionInfo)
        {
            // Matching is exact and case-sensitive, so "Print" or " print" hits no case and yields
            // null. Legacy names differ from the XML types: update gives UpdateAppAction and
            // makefavorite gives AddFavoriteAction.
            switch (actionInfo)
            {
                case "update":
                    return new UpdateAppAction();

                case "share":
                    return new ShareAppAction();

                case "makefavorite":
                    return new AddFavoriteAction();

                case "removefavorite":
                    return new RemoveFavoriteAction();

                case "export":
                    return new ExportAction();

                case "print":
                    return new PrintAction();

                case "send":
                    return new SendAction();

                case "recalc":
                    return new RecalcAction();

                case "load":
                    return new LoadAction();

                case "save":
                    return new SaveAction();

                case "upload":
                    return new UploadAction();
            }

            return null;
        }

        private static ActionBase ParseLinkInfo(string linkInfo)
        {
            if (linkInfo == null)
            {
                return null;
            }

            // Parses comma-separated key:value pairs, splitting each only at its first colon, so
            // "type:filter,component:Orders,page:a:b" gives type=filter, component=Orders,
            // page=a:b. Pieces without a colon are dropped, keys match case-insensitively but are
            // not trimmed, and a key repeated in any casing makes ToDictionary throw.
            var parts = linkInfo.Split(',')
                .Select(x => x.Split(new[] { ':' }, 2))
                .Where(x => x.Length == 2)
                .ToDictionary(x => x[0], x => x[1], StringComparer.OrdinalIgnoreCase);

            parts.TryGetValue("type", out string type);
            parts.TryGetValue("component", out string component);
            parts.TryGetValue("data", out string data);
            parts.TryGetValue("value", out string value);
            parts.TryGetValue("page", out string page);

            parts.TryGetValue("clearfilters", out string clearFilters);
            // A missing or unparsable clearfilters leaves the flag false.
            bool.TryParse(clearFilters, out bool clearFiltersBoolean);

            // The type value is compared case-sensitively, and a filter without a component falls
            // through to the jump rules, where page outranks component.
            if (type == "filter" && component != null)
            {
                return new FilterListAction
                {
                    ComponentName = component,
                    ColumnCaption = data,
                    Value = value,
                    ClearFilters = clearFiltersBoolean
                };
            }

            if (page != null)
            {
                return new JumpToAction
                {
                    PageId = page
                };
            }

            if (component != null)
            {
                return new JumpToAction
                {
                    ComponentName = component
                };
            }

            return null;
        }
    }
}
