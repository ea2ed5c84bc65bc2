namespace NorvoFen.RuntimeBusinessLogic.Shop.ModelsHelper
{
	using System;
	using System.Linq;
	using NorvoFen.RuntimeBusinessLogic.Shop.Controllers.Primary;
	using NorvoFen.RuntimeBusinessLogic.Shop.Infrastructure;

	/// <summary>The codes of vouchers: each code is the shop's only voucher with it (case ignored).</summary>
	public static class DiscountCertCodeGenerator
	{
		/// <summary>Whether another voucher than the one with <paramref name="exceptDiscountId"/> has the code.</summary>
		public static bool ExistsDiscountCode(string code, ShopContext context, int exceptDiscountId)
		{
			return new ShopDiscountController(context).GetAll()
				.Any(d => d.Id.GetValueOrDefault() != exceptDiscountId && string.Equals(d.Code?.Trim(), code?.Trim(), StringComparison.OrdinalIgnoreCase));
		}
	}
}
