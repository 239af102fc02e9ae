/*
 * Defines the two known payment providers as shared static instances with constant ids, each
 * recording whether it can be managed from a user account.
 */
namespace NorneDex.Shared.DTO.Billing
{
    public class PaymentProvider
    {
        public const string StripeId = "stripe";
        public const string AppDirectId = "app-direct";

        /// <summary>
        /// These instances are shared and their properties have public setters, so a change made
        /// through one is seen by every user of it. The class has no equality override, so compare
        /// providers by Id rather than against these fields.
        /// </summary>
        public static readonly PaymentProvider Stripe = new PaymentProvider()
        {
            Id = StripeId,
            Name = "Stripe",
            CanBeManagedInUserAccount = true,
        };

        public static readonly PaymentProvider AppDirect = new PaymentProvider()
        {
            Id = AppDirectId,
            Name = "AppDirect",
            CanBeManagedInUserAccount = false,
        };

        public string Id { get; set; }

        public bool CanBeManagedInUserAccount { get; set; }

        public string Name { get; set; }
    }
}
