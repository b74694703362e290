// Stand-in for Omu.ValueInjecter (the ValueInjecter package, not served): only the members AlreRen.Workspaces
// (AlreRen.Workspaces) calls. InjectFrom copies each readable source property to the writable target property of the same
// name and type; an injection class may do its own copying; UberFlatter finds a flattened name
// ("InputName" for source.Input.Name) among the source's nested properties.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Omu.ValueInjecter
{
	public interface IValueInjection
	{
		object Map(object source, object target);
	}

	public abstract class ValueInjection : IValueInjection
	{
		public object Map(object source, object target)
		{
			Inject(source, target);
			return target;
		}

		protected abstract void Inject(object source, object target);
	}

	public class LoopValueInjection : ValueInjection
	{
		protected override void Inject(object source, object target)
		{
			foreach (PropertyInfo s in PropertyInfosStorage.GetInfos(source).Where(p => p.CanRead && p.GetIndexParameters().Length == 0))
			{
				PropertyInfo t = PropertyInfosStorage.GetInfos(target).FirstOrDefault(p => p.Name == s.Name && p.PropertyType == s.PropertyType && p.CanWrite && p.GetIndexParameters().Length == 0);
				if (t != null && t.GetSetMethod() != null)
					t.SetValue(target, s.GetValue(source, null), null);
			}
		}
	}

	/// <summary>
	/// Base of injections that read flattened names; the subclass does the copying.
	/// </summary>
	public abstract class FlatLoopValueInjection : ValueInjection
	{
		protected virtual bool TypesMatch(Type sourceType, Type targetType)
		{
			return sourceType == targetType;
		}

		protected virtual object SetValue(object sourceValue)
		{
			return sourceValue;
		}

		protected virtual bool AllowSetValue(object value)
		{
			return true;
		}
	}

	public static class ObjectExtensions
	{
		public static object InjectFrom(this object target, params object[] source)
		{
			return target.InjectFrom<LoopValueInjection>(source);
		}

		public static object InjectFrom<T>(this object target, params object[] source) where T : IValueInjection, new()
		{
			foreach (object s in source)
				new T().Map(s, target);
			return target;
		}
	}

	public static class PropertyInfosStorage
	{
		public static IEnumerable<PropertyInfo> GetInfos(Type type)
		{
			return type.GetProperties(BindingFlags.Public | BindingFlags.Instance);
		}

		public static IEnumerable<PropertyInfo> GetInfos(object o)
		{
			return GetInfos(o.GetType());
		}
	}

	public class PropertyWithComponent
	{
		public PropertyInfo Property { get; set; }
		public object Component { get; set; }
	}

	public static class UberFlatter
	{
		/// <summary>
		/// Every property path under source whose names joined give flatPropertyName and whose last
		/// property's type passes f; a null on the way ends that path.
		/// </summary>
		public static IEnumerable<PropertyWithComponent> Flat(string flatPropertyName, object source, Func<Type, bool> f)
		{
			if (source == null)
				yield break;
			foreach (PropertyInfo p in PropertyInfosStorage.GetInfos(source).Where(p => p.GetIndexParameters().Length == 0))
			{
				if (p.Name == flatPropertyName && f(p.PropertyType))
					yield return new PropertyWithComponent { Property = p, Component = source };
				else if (flatPropertyName.Length > p.Name.Length && flatPropertyName.StartsWith(p.Name, StringComparison.Ordinal))
					foreach (PropertyWithComponent inner in Flat(flatPropertyName.Substring(p.Name.Length), p.GetValue(source, null), f))
						yield return inner;
			}
		}
	}
}
