// Stand-in for DevExpress.Data.Filtering.Helpers: evaluation of criteria on objects (collections, grid filters).
using System.ComponentModel;
using DevExpress.Xpo;

namespace DevExpress.Data.Filtering.Helpers
{
    /// <summary>Evaluates a criteria on objects; properties come from the descriptors, else from member paths.</summary>
    public class ExpressionEvaluator
    {
        private readonly PropertyDescriptorCollection properties;
        private readonly CriteriaOperator criteria;

        public ExpressionEvaluator(PropertyDescriptorCollection properties, CriteriaOperator criteria)
        {
            this.properties = properties;
            this.criteria = criteria;
        }

        public object Evaluate(object obj)
        {
            if (ReferenceEquals(criteria, null)) return null;
            return criteria.Evaluate(name =>
            {
                var descriptor = properties == null ? null : properties.Find(name, false);
                return descriptor != null ? descriptor.GetValue(obj) : MemberPath.GetValue(obj, name);
            });
        }

        /// <summary>True when the object satisfies the criteria (a null criteria fits everything).</summary>
        public bool Fit(object obj)
        {
            return ReferenceEquals(criteria, null) || CriteriaOperator.IsTrue(Evaluate(obj));
        }
    }
}
