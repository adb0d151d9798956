using Autofac;
using Quantum.Framework;

namespace SCM.Contract.Common.Util.Validation
{
    /// <summary>
    /// Hands out the checker registered for a validation type in the work context's container.
    /// </summary>
    public class ValidatorFactory
    {
        private readonly IWorkContext workContext;

        public ValidatorFactory(IWorkContext workContext)
        {
            this.workContext = workContext;
        }

        public IOpenApiValidation GetValidator(ValidationType validationType)
        {
            return workContext.LifetimeScope.ResolveKeyed<IOpenApiValidation>(validationType);
        }
    }

    public class ValidatorResult
    {
        public List<ValidatorFieldMessage> Validators { get; set; }
    }

    public class ValidatorFieldMessage
    {
        public string Field { get; set; }
        public string ErrorMessage { get; set; }
    }

    /// <summary>
    /// A request whose [ConfigurationValidate] properties are checked; it says whether an empty
    /// domain is filled from the signed-in user, and takes that domain.
    /// </summary>
    public interface IUnifyValid
    {
        bool NeedAutoFillDomain();

        void SetDomainValue(string domainName);
    }
}

namespace SCM.Contract.Common.Util.Validation.Attribute
{
    /// <summary>
    /// Marks a request property that holds a code to check, and names the properties that take the
    /// resolved id, gid and name and the one that holds the domain.
    /// </summary>
    [System.AttributeUsage(System.AttributeTargets.Property)]
    public class ConfigurationValidateAttribute : System.Attribute
    {
        public ValidationType ValidType { get; set; }
        public string IDField { get; set; }
        public string GidField { get; set; }
        public string NameField { get; set; }
        public string DomainField { get; set; }
    }
}
