/*
 * Permission test that returns a Boolean for a reflected MemberInfo.
 */
using System;
using System.Reflection;

namespace Dorvetec.ServiceProvider {
	public interface ISupportsPermissionCheck {
		Boolean Check(MemberInfo member);
	}
}
