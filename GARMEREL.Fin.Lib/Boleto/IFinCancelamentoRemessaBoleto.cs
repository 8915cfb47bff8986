using System.Collections.Generic;

namespace GARMEREL.Fin.Boleto
{
	/// <summary>What the cancellation of a slip remittance reads: company, user and the selected keys.</summary>
	public interface IFinCancelamentoRemessaBoleto
	{
		int GetCodColigada();

		string GetCodUsuario();

		List<object[]> GetPrimaryKeyValue();
	}
}
