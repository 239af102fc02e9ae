/*
 * Lists and edits the comments attached to one app through the client's table helpers: reads
 * filter on entityId, and each write first sets the comment's EntityId to the app id.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace NorneDex.Shared.DTO.Client.Apps
{
    public class CommentsRoute : AppRouteBase
    {
        public CommentsRoute(ApiClient client, string appId) : base(client, appId) { }

        public Task<List<CommentPublic>> GetAsync()
        {
            return Client.TableGetAllAsync<CommentPublic>(new Dictionary<string, string>
            {
                ["entityId"] = AppId
            });
        }

        public Task InsertAsync(CommentPublic obj)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            // Replaces any EntityId already on the comment, so a comment taken from another entity
            // is moved to this app; the object is changed in place.
            obj.EntityId = AppId;
            return Client.TableInsertAsync(obj);
        }

        public Task UpdateAsync(CommentPublic obj)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            obj.EntityId = AppId;
            return Client.TableUpdateAsync(obj);
        }

        public Task DeleteAsync(CommentPublic obj)
        {
            if (obj == null) throw new ArgumentNullException(nameof(obj));
            obj.EntityId = AppId;
            return Client.TableDeleteAsync(obj);
        }
    }
}
