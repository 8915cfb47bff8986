// Stand-in for the ERP's fiscal module (GARMEREL.Fis): the country register.
namespace GARMEREL.Fis.Enderecos
{
	/// <summary>Country codes by classification (the ERP's own id, the other application's code).</summary>
	public interface IFisPaisMod
	{
		string RetornaCodPais(int idPais, int codClassifPais);

		string RetornaCodPais(int idPais, string codClassifPais);

		int RetornaIDPais(string codPais, int codClassificacao);
	}
}
