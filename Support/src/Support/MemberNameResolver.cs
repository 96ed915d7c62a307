/*
 * Gets member or method names from lambda expressions over T by taking the lambda body, checking
 * its node kind, and reading the name of the member or method it refers to.
 */
namespace Support {
using System;
using System.Linq.Expressions;
using System.Reflection;

public class MemberNameResolver<T> {
	static MemberNameResolver() {
		PersistenceHelper.SerializationFailure.RegisterResolver();
	}

	/// <summary>
	/// Only a direct member access such as x =&gt; x.Name is accepted; any other body throws
	/// InvalidOperationException.
	/// </summary>
	public String GetMemberName<TValue>(Expression<Func<T, TValue>> expression) {
		MemberExpression member = ObjectReference.GetBody<LambdaExpression>(expression, 'ȡ', 564) as MemberExpression;
		if (member == null) {
			throw new InvalidOperationException(PreferencesPanel3.LookupString(1421702608, 7, 8L));
		}
		return ImageListSetter.GetName<MemberInfo>(LinkTagDialog.GetMember<MemberExpression>(member, 917, 930), 'ɰ', 580);
	}

	/// <summary>
	/// The body must itself be a method call; a call returning a value type is wrapped in a
	/// conversion to object and therefore throws.
	/// </summary>
	public String GetMethodName(Expression<Func<T, object>> expression) {
		MethodCallExpression call = ObjectReference.GetBody<LambdaExpression>(expression, 'ƌ', 409) as MethodCallExpression;
		if (call == null) {
			throw new InvalidOperationException(BrowserControl.FeatureSettings.DecodeStringEntry('Ñ', 27, 334941653, 4));
		}
		return ImageListSetter.GetName<MemberInfo>(NativeHelpers.GetCallMethod<MethodCallExpression>(call, 306, 374), 'ɂ', 630);
	}
}
}
