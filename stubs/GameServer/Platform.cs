// Stand-in for the gaming platform's server: sessions and the generic serving of every method.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Com.Torsatra.ServiceManager.TransportLayer;

namespace GameServer
{
    /// <summary>
    /// What the server holds: the accounts of the data file, the open sessions and the store. A
    /// method is served by the verb its name starts with, with no code of its own.
    /// </summary>
    public class Platform
    {
        private static readonly string[] ReadVerbs = { "get", "list", "find", "load", "search", "read", "view", "export", "check", "validate", "count" };
        private static readonly string[] RemoveVerbs = { "delete", "del", "remove" };

        private readonly ServerData data;
        private readonly ObjectStore store;
        private readonly Dictionary<string, TAdminLogin> sessions = new Dictionary<string, TAdminLogin>();
        // The ids of the objects that each read answered, by the queryId its filter sent.
        private readonly Dictionary<string, HashSet<string>> queries = new Dictionary<string, HashSet<string>>();

        public Platform(ServerData data)
        {
            this.data = data;
            store = data.Seed();
        }

        public object Invoke(MethodInfo method, object[] args)
        {
            var parameters = method.GetParameters();
            var resultType = method.ReturnType.IsGenericType ? method.ReturnType.GetGenericArguments()[0] : null;
            switch (method.Name)
            {
                case "login":
                    return Login((string)args[0], (string)args[1]);
                case "dummyOp":
                    return null;
            }
            if (parameters.Length > 0 && parameters[0].Name == "sessionId")
            {
                var sessionId = (string)args[0];
                if (sessionId == null || !sessions.ContainsKey(sessionId))
                    throw new RefusedException("SESSION_NOT_FOUND", "Unknown session: " + sessionId);
                if (method.Name == "logout")
                    sessions.Remove(sessionId);
                args = args.Skip(1).ToArray();
            }

            // "CanceledTournament_getPlayers" reads the kind "CanceledTournamentPlayers".
            var name = method.Name;
            var prefix = name.Contains("_") ? name.Substring(0, name.IndexOf('_')) : "";
            name = name.Substring(prefix.Length).TrimStart('_');
            var verb = new string(name.TakeWhile(char.IsLower).ToArray());
            var noun = prefix + name.Substring(verb.Length);

            if (ReadVerbs.Contains(verb))
            {
                // A read below another (getPlayerTournamentOpponentStatisticsTournaments(queryId,
                // resultId, filter)) names a row of an earlier read by that read's queryId: the row
                // is where the objects come from, not one of them.
                var ids = Ids(args);
                ids.ExceptWith(args.OfType<string>().Where(queries.ContainsKey).SelectMany(id => queries[id]));
                var found = store.Find(noun, ElementType(resultType), ids);
                var queryId = args.OfType<TBaseFilter>().FirstOrDefault()?.queryId;
                if (queryId != null)
                    queries[queryId] = new HashSet<string>(found.Select(ObjectStore.IdOf).Where(id => id != null));
                return Answer(resultType, found, args);
            }
            // markTournamentSettingsDeleted(ids) removes them as deleteX(ids) would.
            if (RemoveVerbs.Contains(verb) || verb == "mark" && noun.EndsWith("Deleted"))
            {
                store.Remove(Ids(args));
                return Answer(resultType, new List<object>(), args);
            }
            var sent = TransportObjects(args).ToList();
            if (verb == "set" || verb == "update")
                foreach (var type in sent.Select(obj => obj.GetType()).Distinct())
                    store.ClearUnidentified(noun, type);
            // setRummyTableGroupStatus(group) and setRemoteGameEnabled(item, enabled) send the
            // object itself with its new state: they are kept as a RummyTableGroup, a RemoteGame.
            // The answer is the kept objects as the call updated them.
            var stateless = Regex.Replace(noun, "(Status|Enabled|Active)$", "");
            var kept = sent.Select(obj => store.Put(stateless != noun && obj.GetType().Name.StartsWith("T" + stateless) ? stateless : noun, obj, wherever: true)).ToList();
            // setMedalStatus(medalsId, active) sets the field active of the medals named; a call
            // naming the queryId of a read (changeWholeMailingListRecordState(queryId, selected))
            // acts on the objects that read answered. A flag sent for a status table of the
            // session data's constants (setBotSettingsStatus(personId, enable): botSettingsStatus)
            // sets the status to the table's active id, or its inactive id.
            var constants = data.SessionData?.constants;
            var table = typeof(TConstants).GetFields().FirstOrDefault(f => constants != null && string.Equals(f.Name, noun, StringComparison.OrdinalIgnoreCase))?.GetValue(constants);
            if (sent.Count == 0)
                store.Set(new HashSet<string>(Ids(args).Concat(args.OfType<string>().Where(queries.ContainsKey).SelectMany(q => queries[q]))), parameters.Skip(parameters.Length - args.Length)
                    .Select((p, i) => new { p.Name, Value = args[i] })
                    .Select(v => v.Value is bool flag && StatusId(table, flag) is TGuid status ? new { Name = "status", Value = (object)status } : v)
                    .Where(v => !(v.Value is TGuid[]))
                    .ToDictionary(v => v.Name, v => v.Value));
            // updateProductStatus(args) sends, in one arguments object of no id, the ids of the
            // products and their new status: the status is set on the products named.
            foreach (var obj in args.Where(obj => obj is TBaseTransportObject && ObjectStore.IdOf(obj) == null && obj.GetType().GetField("ids")?.GetValue(obj) is TGuid[]))
                store.Set(new HashSet<string>(((TGuid[])obj.GetType().GetField("ids").GetValue(obj)).Select(ObjectStore.Key)),
                    obj.GetType().GetFields().Where(f => f.Name != "ids" && f.GetValue(obj) != null).ToDictionary(f => f.Name, f => f.GetValue(obj)));
            return Answer(resultType, kept, args);
        }

        // The id that a table of statuses (ints named active, inactive...) gives an active or an
        // inactive object; null without the table or that state.
        private static TGuid StatusId(object table, bool active)
        {
            return table?.GetType().GetField(active ? "active" : "inactive")?.GetValue(table) is int id ? new TGuid { value = id.ToString("x32") } : null;
        }

        private TAdminLogin Login(string loginName, string password)
        {
            var account = data.Admins.FirstOrDefault(a => a.loginName == loginName);
            if (account == null || account.password != password)
                throw new RefusedException("INVALID_LOGIN_OR_PASSWORD", "Wrong login name or password");
            var login = new TAdminLogin
            {
                adminId = account.adminId,
                loginName = account.loginName,
                permissions = account.permissions,
                faces = account.faces,
                sessionId = Guid.NewGuid().ToString("N"),
                sessionTimeout = data.SessionTimeout
            };
            sessions[login.sessionId] = login;
            return login;
        }

        /// <summary>
        /// The method's result built from the objects: one of them, an array of them, or the
        /// TReturnObjects holding them, paged by the filter's firstRecord (from 1) and maxCountRecord when
        /// one is sent.
        /// </summary>
        private static object Answer(Type resultType, List<object> objects, object[] args)
        {
            if (resultType == null)
                return null;
            var filter = args.FirstOrDefault(a => a is TBaseFilter) as TBaseFilter;
            if (filter != null)
                objects = objects.Skip(Math.Max(0, (int)(filter.firstRecord ?? 0) - 1)).Take((int)(filter.maxCountRecord ?? int.MaxValue)).ToList();
            if (resultType.IsArray)
                return ToArray(resultType.GetElementType(), objects);
            if (resultType != typeof(TReturnObjects))
                return objects.FirstOrDefault(resultType.IsInstanceOfType);
            return new TReturnObjects { objects = objects.OfType<TBaseTransportObject>().ToArray() };
        }

        private static Array ToArray(Type elementType, List<object> objects)
        {
            var items = objects.Where(elementType.IsInstanceOfType).ToList();
            var array = Array.CreateInstance(elementType, items.Count);
            for (var i = 0; i < items.Count; i++)
                array.SetValue(items[i], i);
            return array;
        }

        private static Type ElementType(Type resultType)
        {
            if (resultType == null || resultType == typeof(TReturnObjects))
                return typeof(TBaseTransportObject);
            return resultType.IsArray ? resultType.GetElementType() : resultType;
        }

        /// <summary>
        /// The ids a call names: its TGuid arguments, TGuid arrays, and the idList of an id-list
        /// filter.
        /// </summary>
        private static HashSet<string> Ids(object[] args)
        {
            var ids = new HashSet<string>();
            foreach (var arg in args)
            {
                IEnumerable<TGuid> guids;
                switch (arg)
                {
                    case TGuid guid: guids = new[] { guid }; break;
                    case TGuid[] array: guids = array; break;
                    case TIdListFilter filter: guids = filter.idList ?? new TGuid[0]; break;
                    default:
                        var id = arg == null ? null : ObjectStore.IdOf(arg);
                        if (id != null)
                            ids.Add(id);
                        continue;
                }
                foreach (var g in guids)
                    if (ObjectStore.Key(g) != null)
                        ids.Add(ObjectStore.Key(g));
            }
            return ids;
        }

        /// <summary>
        /// The transport objects among the arguments, and the items of their arrays; the
        /// arguments of the call itself (…Args, …Filter) are not things the server holds.
        /// </summary>
        private static IEnumerable<object> TransportObjects(object[] args)
        {
            foreach (var arg in args)
            {
                var items = arg is Array array ? array.Cast<object>() : new[] { arg };
                foreach (var item in items)
                    if (item is TBaseTransportObject && !(item is TGuid)
                        && !item.GetType().Name.EndsWith("Args") && !item.GetType().Name.EndsWith("Filter"))
                        yield return item;
            }
        }
    }

    /// <summary>A call the server refuses; sent back as a JSON-RPC error with the code as data.</summary>
    public class RefusedException : Exception
    {
        public RefusedException(string code, string message) : base(message)
        {
            Code = code;
        }

        public string Code { get; }
    }
}
