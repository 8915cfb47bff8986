// Stand-in for the message-integration host (GARMEREL.Eai.FenviTix): its enums.
namespace GARMEREL.Eai.FenviTix.Lib
{
	/// <summary>What a message does to the record: upsert or delete; BusinessEvent and eDataReady are message kinds.</summary>
	public enum EventTypeEnum
	{
		upsert,
		Delete,
		BusinessEvent,
		eDataReady
	}

	public enum MessageTypeEnum
	{
		Event,
		eComplete,
		eResponse
	}

	/// <summary>How a company's or branch's records are shared: each its own, or shared.</summary>
	public enum SharingModeEnum
	{
		Exclusive,
		Shared
	}

	public enum EnabledModeEnum
	{
		Optional,
		Forced
	}

	/// <summary>How an ERP company stands in the other application.</summary>
	public enum EquivalenciaColigadaProtheusEnum
	{
		Compartilhada,
		Exclusiva
	}
}
