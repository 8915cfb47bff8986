/*
 * Reads a company's finance parameters from FPARAMETROS into read-only objects. Both Read methods
 * get their connection from RMSBroker.DefaultDbServices(), so that delegate must be set before
 * either is called, as the example program sets it before receiving or sending. Only Read fills
 * the values, through private setters.
 */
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

		/// <summary>
		/// Reads the one column for the company and turns it into UsarCodCfoSequencial with
		/// RMSConvert.ToBoolean.
		/// </summary>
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
		/// <summary>
		/// Each action is a raw integer cast to the enum: a stored 3 becomes Abatimento, and a
		/// number outside 0 to 6 is kept as an unnamed value.
		/// </summary>
		public FinAcaoValorOpEnum AcaoValorOp1 { get; private set; }
		public FinAcaoValorOpEnum AcaoValorOp2 { get; private set; }
		public FinAcaoValorOpEnum AcaoValorOp3 { get; private set; }
		public FinAcaoValorOpEnum AcaoValorOp4 { get; private set; }
		public FinAcaoValorOpEnum AcaoValorOp5 { get; private set; }
		public FinAcaoValorOpEnum AcaoValorOp6 { get; private set; }
		public FinAcaoValorOpEnum AcaoValorOp7 { get; private set; }
		public FinAcaoValorOpEnum AcaoValorOp8 { get; private set; }
		/// <summary>
		/// Each flag pairs with the action of the same number, so UsarValorOp1 goes with
		/// AcaoValorOp1.
		/// </summary>
		public bool UsarValorOp1 { get; private set; }
		public bool UsarValorOp2 { get; private set; }
		public bool UsarValorOp3 { get; private set; }
		public bool UsarValorOp4 { get; private set; }
		public bool UsarValorOp5 { get; private set; }
		public bool UsarValorOp6 { get; private set; }
		public bool UsarValorOp7 { get; private set; }
		public bool UsarValorOp8 { get; private set; }

		public static FinValorOpcParams Read(int codColigada)
		{
			IDbServices dbs = RMSBroker.DefaultDbServices();
			// The using disposes the table once its values have been copied into the new object.
			using (DataTable t = dbs.QuerySelect("FPARAMETROS", "SELECT * FROM FPARAMETROS WHERE CODCOLIGADA = :CODCOLIGADA", codColigada))
			{
				// If the company has no parameters row, every flag stays false and every action
				// stays 0, which is SemAcao, because the properties keep their defaults.
				if (t.Rows.Count == 0)
					return new FinValorOpcParams();
				// Only the first row is read, and the query filters on the company alone.
				DataRow r = t.Rows[0];
				return new FinValorOpcParams
				{
					AcaoValorOp1 = (FinAcaoValorOpEnum)RMSConvert.ToInt32(r["ACAOVALOROP1"]),
					AcaoValorOp2 = (FinAcaoValorOpEnum)RMSConvert.ToInt32(r["ACAOVALOROP2"]),
					AcaoValorOp3 = (FinAcaoValorOpEnum)RMSConvert.ToInt32(r["ACAOVALOROP3"]),
					AcaoValorOp4 = (FinAcaoValorOpEnum)RMSConvert.ToInt32(r["ACAOVALOROP4"]),
					AcaoValorOp5 = (FinAcaoValorOpEnum)RMSConvert.ToInt32(r["ACAOVALOROP5"]),
					AcaoValorOp6 = (FinAcaoValorOpEnum)RMSConvert.ToInt32(r["ACAOVALOROP6"]),
					AcaoValorOp7 = (FinAcaoValorOpEnum)RMSConvert.ToInt32(r["ACAOVALOROP7"]),
					AcaoValorOp8 = (FinAcaoValorOpEnum)RMSConvert.ToInt32(r["ACAOVALOROP8"]),
					UsarValorOp1 = RMSConvert.ToBoolean(r["USARVALOROP1"]),
					UsarValorOp2 = RMSConvert.ToBoolean(r["USARVALOROP2"]),
					UsarValorOp3 = RMSConvert.ToBoolean(r["USARVALOROP3"]),
					UsarValorOp4 = RMSConvert.ToBoolean(r["USARVALOROP4"]),
					UsarValorOp5 = RMSConvert.ToBoolean(r["USARVALOROP5"]),
					UsarValorOp6 = RMSConvert.ToBoolean(r["USARVALOROP6"]),
					UsarValorOp7 = RMSConvert.ToBoolean(r["USARVALOROP7"]),
					UsarValorOp8 = RMSConvert.ToBoolean(r["USARVALOROP8"])
				};
			}
		}
	}
}
