using System.Data;
using GARMEREL.Fin.Lib;
using GARMEREL.Lib;
using GARMEREL.Lib.Data;

namespace GARMEREL.Fin.Parametros
{
	/// <summary>The finance parameters of a company (table FPARAMETROS).</summary>
	public class FinCFOParams
	{
		public bool UsarCodCfoSequencial { get; private set; }

		public static FinCFOParams Read(int codColigada)
		{
			IDbServices dbs = RMSBroker.DefaultDbServices();
			return new FinCFOParams
			{
				UsarCodCfoSequencial = RMSConvert.ToBoolean(dbs.QueryValue(0, "SELECT USARCODCFOSEQUENCIAL FROM FPARAMETROS WHERE CODCOLIGADA = :CODCOLIGADA", codColigada))
			};
		}
	}

	/// <summary>For each of the eight complementary values of a company: whether it is used and what it does.</summary>
	public class FinValorOpcParams
	{
		public FinAcaoValorOpEnum AcaoValorOp1, AcaoValorOp2, AcaoValorOp3, AcaoValorOp4, AcaoValorOp5, AcaoValorOp6, AcaoValorOp7, AcaoValorOp8;
		public bool UsarValorOp1, UsarValorOp2, UsarValorOp3, UsarValorOp4, UsarValorOp5, UsarValorOp6, UsarValorOp7, UsarValorOp8;

		public static FinValorOpcParams Read(int codColigada)
		{
			IDbServices dbs = RMSBroker.DefaultDbServices();
			var p = new FinValorOpcParams();
			using (DataTable t = dbs.QuerySelect("FPARAMETROS", "SELECT * FROM FPARAMETROS WHERE CODCOLIGADA = :CODCOLIGADA", codColigada))
			{
				if (t.Rows.Count == 0)
					return p;
				DataRow r = t.Rows[0];
				FinAcaoValorOpEnum[] acao = new FinAcaoValorOpEnum[8];
				bool[] usar = new bool[8];
				for (int i = 0; i < 8; i++)
				{
					acao[i] = (FinAcaoValorOpEnum)RMSConvert.ToInt32(r["ACAOVALOROP" + (i + 1)]);
					usar[i] = RMSConvert.ToBoolean(r["USARVALOROP" + (i + 1)]);
				}
				p.AcaoValorOp1 = acao[0]; p.AcaoValorOp2 = acao[1]; p.AcaoValorOp3 = acao[2]; p.AcaoValorOp4 = acao[3];
				p.AcaoValorOp5 = acao[4]; p.AcaoValorOp6 = acao[5]; p.AcaoValorOp7 = acao[6]; p.AcaoValorOp8 = acao[7];
				p.UsarValorOp1 = usar[0]; p.UsarValorOp2 = usar[1]; p.UsarValorOp3 = usar[2]; p.UsarValorOp4 = usar[3];
				p.UsarValorOp5 = usar[4]; p.UsarValorOp6 = usar[5]; p.UsarValorOp7 = usar[6]; p.UsarValorOp8 = usar[7];
			}
			return p;
		}
	}
}
