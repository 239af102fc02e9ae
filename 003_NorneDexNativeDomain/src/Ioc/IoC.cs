/*
 * Resolves services by reflection into one shared instance per type. Init fills a platform and a
 * cross-platform list of concrete classes and clears the cache, and Resolve throws until Init has
 * run. Resolve checks the cache, finds the single class assignable to the asked type, and builds
 * it in Create, which resolves each constructor parameter recursively. The result is cached under
 * both the asked type and the class, so an interface and its class share one instance. One lock
 * guards all state and is re-entered by the recursive calls on the same thread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace NorneDex.Native.Configuration.Ioc
{
    /// <summary>
    /// The container behind <see cref="NorneDex.Native.Domain.ServiceLocatorCore"/>. For each type asked for it takes
    /// the one concrete class of the product's assemblies that implements it, creates it once and hands out that
    /// instance; constructor arguments are resolved the same way. On Android a class of the Android head wins over a
    /// cross-platform one.
    /// </summary>
    public static class IoC
    {
        /// <summary>
        /// Searched only after the platform list; a name whose assembly load throws
        /// FileNotFoundException is skipped.
        /// </summary>
        private static readonly string[] CrossPlatformAssemblies =
        {
            "NorneDex.Shared.DTO",
            "NorneDex.Shared.DAL.Configuration",
            "NorneDex.Shared.DAL.FlexCel",
            "NorneDex.Native.Domain",
            "NorneDex.Native.Infrastructure",
            "NorneDex.Native.Application",
            "cyrolin.Core",
        };

        /// <summary>
        /// A platform without an entry, such as iOS here, gets an empty platform list, so only
        /// cross-platform classes are found.
        /// </summary>
        private static readonly Dictionary<Platform, string> PlatformAssemblies = new Dictionary<Platform, string>
        {
            [Platform.Android] = "cyrolin.Droid",
        };

        private static readonly object SyncRoot = new object();
        private static readonly Dictionary<Type, object> Instances = new Dictionary<Type, object>();
        /// <summary>
        /// Classes whose constructors are running; meeting one again during its own creation means
        /// a cycle, e.g. A needs B and B needs A.
        /// </summary>
        private static readonly HashSet<Type> InCreation = new HashSet<Type>();
        private static List<Type> _platformTypes;
        private static List<Type> _crossPlatformTypes;

        /// <summary>
        /// Loads the product's assemblies for the given platform and forgets every instance created before.
        /// </summary>
        public static void Init(Platform platform)
        {
            lock (SyncRoot)
            {
                _platformTypes = PlatformAssemblies.TryGetValue(platform, out var platformAssembly)
                    ? GetTypes(new[] { platformAssembly })
                    : new List<Type>();
                _crossPlatformTypes = GetTypes(CrossPlatformAssemblies);
                // Cleared so services resolved before a second Init are built again from the new
                // type lists.
                Instances.Clear();
            }
        }

        /// <summary>
        /// Gives the single instance of the product's implementation of <typeparamref name="T"/>.
        /// </summary>
        public static T Resolve<T>()
        {
            return (T)Resolve(typeof(T));
        }

        private static object Resolve(Type type)
        {
            lock (SyncRoot)
            {
                if (_crossPlatformTypes == null)
                {
                    throw new InvalidOperationException("The container is not initialized: call IoC.Init first.");
                }

                if (Instances.TryGetValue(type, out var instance))
                {
                    return instance;
                }

                var implementation = FindImplementation(type);
                // Another interface may already have created this class, e.g. IA then IB both
                // implemented by C: the second call reuses C's instance and caches it under IB
                // too.
                if (Instances.TryGetValue(implementation, out instance))
                {
                    Instances[type] = instance;
                    return instance;
                }

                if (!InCreation.Add(implementation))
                {
                    throw new InvalidOperationException($"{implementation.FullName} depends on itself.");
                }

                try
                {
                    instance = Create(implementation);
                }
                finally
                {
                    // Removed in finally, so a failing constructor leaves no entry that would
                    // later be reported as a cycle; nothing is cached on failure.
                    InCreation.Remove(implementation);
                }

                Instances[implementation] = instance;
                Instances[type] = instance;
                return instance;
            }
        }

        private static Type FindImplementation(Type type)
        {
            // A concrete class asked for directly is built as itself, even if it is in none of the
            // loaded assemblies.
            if (type.IsClass && !type.IsAbstract)
            {
                return type;
            }

            foreach (var types in new[] { _platformTypes, _crossPlatformTypes })
            {
                // A list wins only with exactly one assignable class; none falls through to the
                // cross-platform list, and two or more throw instead of choosing.
                var candidates = types.Where(type.IsAssignableFrom).ToList();
                if (candidates.Count == 1)
                {
                    return candidates[0];
                }

                if (candidates.Count > 1)
                {
                    throw new InvalidOperationException(
                        $"{type.FullName} has several implementations: {string.Join(", ", candidates.Select(x => x.FullName))}.");
                }
            }

            throw new InvalidOperationException($"No implementation of {type.FullName} is found.");
        }

        private static object Create(Type implementation)
        {
            // Public constructors first, and of those the one that takes the most services.
            var constructor = implementation.GetConstructors(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .OrderByDescending(x => x.IsPublic)
                .ThenByDescending(x => x.GetParameters().Length)
                .FirstOrDefault()
                ?? throw new InvalidOperationException($"{implementation.FullName} has no constructor.");

            // Parameters come from the same cache, so arguments are the shared instances; a
            // parameter type without a single implementation throws.
            var arguments = constructor.GetParameters().Select(x => Resolve(x.ParameterType)).ToArray();
            return constructor.Invoke(arguments);
        }

        private static List<Type> GetTypes(IEnumerable<string> assemblyNames)
        {
            var types = new List<Type>();
            foreach (var name in assemblyNames)
            {
                Assembly assembly;
                try
                {
                    assembly = Assembly.Load(new AssemblyName(name));
                }
                catch (FileNotFoundException)
                {
                    // A part that this program does not ship holds no implementations.
                    continue;
                }

                // Abstract classes, interfaces and open generic classes are dropped, as none can
                // be constructed directly.
                types.AddRange(assembly.GetTypes().Where(x => x.IsClass && !x.IsAbstract && !x.ContainsGenericParameters));
            }

            return types;
        }
    }
}
