/*
 * Translates an expression tree into SQL text plus a list of bound parameter values.
 * VisitExpression dispatches on the node's runtime type and each visitor appends to a shared
 * StringBuilder. Member access on a lambda parameter becomes a DBFieldExpression, which is
 * resolved against Meta fields to a column or a subquery. Any other member is evaluated by
 * reflection at translation time and bound as a parameter. Nested lambdas such as aggregate
 * selectors are handled by child builders whose parameter numbering continues after the parent's.
 */
using System;
using System.Linq;
using System.Text;
using System.Reflection;
using System.Collections.Generic;
using System.ComponentModel.Design;
using Dorvetec.Persistence;
using Dorvetec.ServiceProvider;

namespace System.Linq.Expressions {
	/// <summary>
	/// Klasa jest rekurencyjnym »translatorem« do zapytań SQL i zawiera cały kod odwiedzający drzewo wyrażeń.
	/// </summary>
	internal class LinqBuilder {
		/// <summary>
		/// Field metadata used when a DBFieldExpression carries no Meta of its own, and returned by
		/// ResolveMeta for this builder's parameter.
		/// </summary>
		Meta meta;
		/// <summary>
		/// Lambda parameter name owned by this builder; ResolveMeta compares against it.
		/// </summary>
		string paramName;
		List<object> values;
		StringBuilder text;
		/// <summary>
		/// Enclosing builder for nested lambdas, or null at the top; ResolveMeta walks up through
		/// it.
		/// </summary>
		LinqBuilder parentbuilder;
		QueryBuilder querybuilder;
		/// <summary>
		/// True while a projection list is rendered, so boolean columns are selected raw instead of
		/// being wrapped as "&lt;&gt; 0" predicates.
		/// </summary>
		bool buildingNew;
		/// <summary>
		/// Index of this builder's first parameter. For example, if the parent holds 2 values at
		/// offset 0, a child gets offset 2 and names its first value P2.
		/// </summary>
		int valueOffset ;
		bool omitAliases ;

		public string Text
		{
			get { return text.ToString(); }
		}

		public List<object> Values
		{
			get { return values; }
		}

		public int ValueOffset
		{
			get { return valueOffset; }
			set { valueOffset = value; }
		}

		public bool OmitAliases
		{
			get { return omitAliases; }
			set { omitAliases = value; }
		}

		public LinqBuilder(string paramName, Meta meta, LinqBuilder parentbuilder, QueryBuilder querybuilder) {
			this.meta = meta;
			this.paramName = paramName;
			this.parentbuilder = parentbuilder;
			values = new List<object>();
			text = new StringBuilder();
			this.querybuilder = querybuilder;
		}

		/// <summary>
		/// Only the text is reset; collected values stay, so parameter numbering continues.
		/// </summary>
		public void ClearText() {
			text.Length = 0;
		}

		/// <summary>
		/// Wizytator, sprawdza, czy ma skierować się do jakiegoś innego wizytatora.
		/// </summary>
		public void VisitExpression(Expression expression) {
			// The first matching type test wins, so for derived node types the order of tests
			// decides which visitor runs; any unlisted node type throws.
			if(expression is MethodCallExpression)
				VisitMethodCall(expression as MethodCallExpression);
			else if(expression is BinaryExpression)
				VisitBinary(expression as BinaryExpression);
			else if(expression is ConstantExpression)
				VisitConstant(expression as ConstantExpression);
			else if(expression is ConditionalExpression)
				VisitConditional(expression as ConditionalExpression);
			else if(expression is UnaryExpression)
				VisitUnary(expression as UnaryExpression);
			else if(expression is CastExpression)
				VisitCast(expression as CastExpression);
			else if(expression is MemberExpression)
				VisitMember(expression as MemberExpression);
			else if(expression is DBFieldExpression)
				VisitMember(expression);
			else if(expression is ParameterExpression)
				VisitParameter(expression as ParameterExpression);
			else if(expression is NewExpression)
				VisitNew(expression as NewExpression);
			else if(expression is MemberInitExpression)
				VisitMemberInit(expression as MemberInitExpression);
			else
				throw new NotSupportedException("Napotkano nieobsługiwane wyrażenie: " + expression.GetType().Name);
		}

		/// <summary>
		/// Wizytator dla wyrażenia dotyczącego wywołania metody.
		/// </summary>
		/// <param name="methodcall">Wyrażenie dla metody wywołanej.</param>
		void VisitMethodCall(MethodCallExpression methodcall) {
			// Instance is the receiver of the call. Date methods become DATEADD, string methods
			// become LIKE with '%' joined by the dialect's concatenation operator, and Count
			// without arguments becomes COUNT(*).
			Expression source = methodcall.Instance;
			string name = methodcall.Name;
			int argscount = methodcall.Arguments.Length;
			// obsługa metod specjalnych
			if(name == "AddSeconds")
				VisitDateAddMethod("SECOND", source, methodcall.Arguments[0]);
			else if(name == "AddMinutes")
				VisitDateAddMethod("MINUTE", source, methodcall.Arguments[0]);
			else if(name == "AddHours")
				VisitDateAddMethod("HOUR", source, methodcall.Arguments[0]);
			else if(name == "AddDays")
				VisitDateAddMethod("DAY", source, methodcall.Arguments[0]);
			else if(name == "AddMonths")
				VisitDateAddMethod("MONTH", source, methodcall.Arguments[0]);
			else if(name == "AddYears")
				VisitDateAddMethod("YEAR", source, methodcall.Arguments[0]);
			else if(name == "Contains")
				VisitStringMethod(source, " LIKE '%'"+querybuilder.GetConcat(), methodcall.Arguments[0], querybuilder.GetConcat()+"'%'");
			else if(name == "StartsWith")
				VisitStringMethod(source, " LIKE ", methodcall.Arguments[0], querybuilder.GetConcat()+"'%'");
			else if(name == "EndsWith")
				VisitStringMethod(source, " LIKE '%'"+querybuilder.GetConcat(), methodcall.Arguments[0], "");
			else if(name == "ContainsWhere")
				VisitSubqueryMethod(source, "EXISTS", methodcall.Arguments[0]);
			else if(name == "Value")
				VisitAggregateMethod(source, null, methodcall.Arguments[0]);
			else if(name == "Count" && argscount == 0)
				VisitAggregateMethod(source, "COUNT", null);
			else if(name == "Count" && argscount > 0)
				VisitAggregateMethod(source, "COUNT", methodcall.Arguments[0]);
			else if(name == "Sum")
				VisitAggregateMethod(source, "SUM", methodcall.Arguments[0]);
			else
				throw new NotSupportedException("Napotkano nieobsługiwaną metodę: " + name);
		}

		/// <summary>
		/// A null op (from Value) emits the inner expression without a wrapper. A non-null sub must
		/// be a UnaryExpression around a GenericExpression lambda; its body is translated by a
		/// child builder bound to the lambda's parameter name.
		/// </summary>
		void VisitAggregateMethod(Expression op1, string op, Expression sub) {
			if(op != null) {
				text.Append(op);
				text.Append("(");
			}
			if(sub == null) {
				text.Append("*");
			}
			else {
				UnaryExpression unary = sub as UnaryExpression;
				GenericExpression generic = unary.Expression as GenericExpression;
				LinqBuilder lb = new LinqBuilder(generic.Parameters[0].Name, meta, this, querybuilder);
				// The child continues numbering: with 1 value here at offset 0, the child's first
				// parameter is P1.
				lb.ValueOffset = Values.Count + ValueOffset;
				lb.VisitExpression(generic.Body);
				// This local shadows the field, hence the explicit this.text below.
				string text = lb.Text;
				object[] values = lb.Values.ToArray();
				this.text.Append(text);
				this.values.AddRange(values);
			}
			if(op != null)
				text.Append(")");
		}

		void VisitSubqueryMethod(Expression op1, string op, Expression where) {
		}

		void VisitStringMethod(Expression op1, string prefix, Expression op2, string suffix) {
			// Emits op1, prefix, op2, suffix; for StartsWith on t.name with argument x this gives
			// t.name LIKE P0 followed by the concatenation operator and '%'.
			ParenthesisAndVisit(op1);
			text.Append(prefix);
			ParenthesisAndVisit(op2);
			text.Append(suffix);
		}

		void VisitDateAddMethod(string part, Expression op1, Expression op2) {
			// The amount comes before the date: AddDays(3) on t.d renders as DATEADD(DAY, P0,
			// t.d), with 3 bound to P0.
			text.Append("DATEADD(");
			text.Append(part);
			text.Append(", ");
			ParenthesisAndVisit(op2);
			text.Append(", ");
			ParenthesisAndVisit(op1);
			text.Append(")");
		}

		void VisitBinary(BinaryExpression binaryExpression) {
			// Comparing with a null literal must become IS [NOT] NULL, because "= NULL" in SQL
			// never matches. Casts on the right are stripped so a converted null is still
			// detected.
			if(binaryExpression.Operator == "=" || binaryExpression.Operator == "!=" || binaryExpression.Operator == "<>") {
				// rzutowania należy ignorować
				Expression right = binaryExpression.Right;
				if(right is CastExpression)
					right = ((right as CastExpression) as UnaryExpression) .Expression;
				if(right is ConstantExpression && (right as ConstantExpression).Value == null) {
					// sprawdzanie jest nullem odbywa się specjalnym operatorem w zapytaniu sql
					ParenthesisAndVisit(binaryExpression.Left);
					text.Append(" IS ");
					if(binaryExpression.Operator == "!=" || binaryExpression.Operator == "<>")
						text.Append("NOT ");
					text.Append("NULL");
					return;
				}
			}
			ParenthesisAndVisit(binaryExpression.Left);
			// The operator text is inserted verbatim with no surrounding spaces.
			text.Append(binaryExpression.Operator);
			ParenthesisAndVisit(binaryExpression.Right);
		}

		void ParenthesisAndVisit(Expression expression) {
			// Constants, members and parameters render as single tokens; everything else is
			// parenthesised to keep its precedence inside the enclosing expression.
			if(expression is ConstantExpression || expression is MemberExpression || expression is ParameterExpression) {
				VisitExpression(expression);
			}
			else {
				text.Append("(");
				VisitExpression(expression);
				text.Append(")");
			}
		}

		void VisitConstant(ConstantExpression constantExpression) {
			AppendValue(constantExpression.Value);
		}

		void VisitConditional(ConditionalExpression conditionalExpression) {
		}

		void VisitUnary(UnaryExpression unaryExpression) {
			text.Append(unaryExpression.Operator);
			text.Append("(");
			VisitExpression(unaryExpression.Expression);
			text.Append(")");
		}

		void VisitCast(CastExpression castExpression) {
			VisitExpression(((UnaryExpression)castExpression).Expression);
		}

		void VisitParameter(ParameterExpression parameterExpression) {
			// Emits the parameter name between dollar signs instead of a column or value.
			text.Append("$");
			text.Append(parameterExpression.Name);
			text.Append("$");
		}

		/// <summary>
		/// Projection columns get positional aliases F0, F1, … unless OmitAliases is set;
		/// buildingNew is reset in finally even if a visit throws.
		/// </summary>
		void VisitNew(NewExpression newExpression) {
			buildingNew = true;
			try {
				bool first = true;
				int i = 0;
				foreach(Expression value in newExpression.Arguments) {
					if(first) first = false; else text.Append(", ");
					VisitExpression(value);
					if(!OmitAliases) {
						text.Append(" AS F");
						text.Append(i);
						i++;
					}
				}
			}
			finally {
				buildingNew = false;
			}
		}

		/// <summary>
		/// Aliases follow the order of the bindings, not the bound member names.
		/// </summary>
		void VisitMemberInit(MemberInitExpression memberInit) {
			buildingNew = true;
			try {
				bool first = true;
				int i = 0;
				foreach(MemberBinding binding in memberInit.Bindings) {
					if(first) first = false; else text.Append(", ");
					VisitExpression(binding.Expression);
					if(!OmitAliases) {
						text.Append(" AS F");
						text.Append(i);
						i++;
					}
				}
			}
			finally {
				buildingNew = false;
			}
		}

		/// <summary>
		/// A DBFieldExpression result is looked up by path in the Meta fields. The loop does not
		/// stop early, so the last matching field wins. Any other result is bound as a parameter
		/// value.
		/// </summary>
		void VisitMember(Expression expression) {
			object member = EvaluateMember(expression);
			if(member is DBFieldExpression) {
				bool isbool = false;
				string fieldname = null;
				DBFieldExpression field = member as DBFieldExpression;
				//wyszukuje pole w pamięci
				string path = field.Path;
				Meta m = field.Meta as Meta;
				if(m == null) m = meta;
				foreach(Field f in m.fields) {
					if(f.path == path) {
						isbool = f.dbtype == typeof(bool);
						// A plain field renders as tablealias.column; a field with a subquery
						// renders as that subquery in parentheses.
						if(String.IsNullOrEmpty(f.subquery))
							fieldname = f.dbtablealias + "." + f.dbname;
						else
							fieldname = "(" + querybuilder.BuildSubquery(f) + ")";
					}
				}
				if(fieldname == null) throw new ArgumentException("Brak dostępu do pola " + field.Name);
				// Outside projections, a boolean column is turned into a predicate so it can stand
				// alone in a WHERE clause.
				if(isbool && !buildingNew) fieldname = "(" + fieldname + " <> 0)";
				text.Append(fieldname);
			}
			else
				AppendValue(member);
		}

		/// <summary>
		/// Recursion returns a ParameterExpression as itself, so a property chain rooted at a
		/// lambda parameter becomes a DBFieldExpression instead of a computed value.
		/// </summary>
		object EvaluateMember(Expression expression) {
			if(expression == null)
				return null;
			else if(expression is PropertyExpression)
				return EvaluateProperty(expression as PropertyExpression);
			else if(expression is FieldExpression)
				return EvaluateField(expression as FieldExpression);
			else if(expression is CastExpression)
				return EvaluateCast(expression as CastExpression);
			else if(expression is ConstantExpression)
				return EvaluateConstant(expression as ConstantExpression);
			else if(expression is ParameterExpression)
				return EvaluateParameter(expression as ParameterExpression);
			else if(expression is DBFieldExpression)
				return expression;
			else
				throw new NotSupportedException("Napotkano nieobsługiwane stałe wyrażenie: " + expression.GetType().Name);
		}

		object EvaluateCast(CastExpression castExpression) {
			object value = EvaluateMember(((UnaryExpression)castExpression).Expression);
			return value;
		}

		object EvaluateParameter(ParameterExpression parameterExpression) {
			return parameterExpression;
		}

		/// <summary>
		/// Walks up to the builder that owns the name; an unknown name ends at the outermost
		/// builder's Meta.
		/// </summary>
		Meta ResolveMeta(string paramName) {
			if(paramName == this.paramName) return meta;
			else if(parentbuilder == null) return meta;
			else return  parentbuilder.ResolveMeta(paramName);
		}

		object EvaluateProperty(PropertyExpression propertyExpression) {
			Expression target = ((MemberExpression)propertyExpression).Value;
			MethodInfo method = propertyExpression.Method;
			return EvaluateProperty(target, method);
		}

		object EvaluateField(FieldExpression fieldExpression) {
			Expression target = ((MemberExpression)fieldExpression).Value;
			FieldInfo field = fieldExpression.Field;
			return EvaluateField(target, field);
		}

		/// <summary>
		/// The property name is the getter name without "get_", e.g. get_Name gives Name. On a
		/// DBFieldExpression target the path is extended, e.g. c.Address.City. Otherwise the getter
		/// is invoked, so captured variables are read once at translation time.
		/// </summary>
		object EvaluateProperty(Expression targetExpression, MethodInfo method) {
			object target = EvaluateMember(targetExpression);
			if(target is ParameterExpression) {
				ParameterExpression param = target as ParameterExpression;
				Meta m = ResolveMeta(param.Name);
				string name = method.Name.Replace("get_", "");
				Type type = method.DeclaringType;
				return new DBFieldExpression(m, type, name);
			}
			else if(target is DBFieldExpression) {
				DBFieldExpression field = target as DBFieldExpression;
				string name = method.Name.Replace("get_", "");
				Type type = method.DeclaringType;
				return new DBFieldExpression(field, type, name);
			}
			else {
				if(target == null && !method.IsStatic) throw new NullReferenceException();
				object evaluated = method.Invoke(target, null);
				return evaluated;
			}
		}

		object EvaluateField(Expression targetExpression, FieldInfo field) {
			object target = EvaluateMember(targetExpression);
			// Fields are always read by reflection; they never map to columns.
			if(target == null && !field.IsStatic) throw new NullReferenceException();
			object value = field.GetValue(target);
			return value;
		}
		object EvaluateConstant(ConstantExpression constantExpression) {
			return constantExpression.Value;
		}

		void AppendValue(object val) {
			// For example, 2 stored values at offset 3 give the name P5 prefixed by the dialect's
			// bind character. A bool value is rendered as a "<> 0" comparison.
			int paramIndex = values.Count + ValueOffset;
			string name = querybuilder.GetBindChar() + "P" + paramIndex;
			values.Add(val);
			if(val is bool) text.Append(name + " <> 0"); else text.Append(name);
		}
	}
}
