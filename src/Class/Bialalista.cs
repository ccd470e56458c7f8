using System.Runtime.Serialization;

namespace ZaldeVel.Bialalista
{
    /// <summary>
    /// Błąd zwracany przez API białej listy podatników VAT, np. {"code":"WL-191","message":"..."}.
    /// </summary>
    [DataContract]
    public class Error
    {
        [DataMember]
        public string code = "";
        [DataMember]
        public string message = "";
    }

    /// <summary>
    /// Odpowiedź na sprawdzenie rachunku: {"result":{"accountAssigned":"TAK","requestDateTime":"...","requestId":"..."}}.
    /// </summary>
    [DataContract]
    public class wynik
    {
        [DataMember]
        public wynikResult result;
    }

    [DataContract]
    public class wynikResult
    {
        [DataMember]
        public string accountAssigned = "";
        [DataMember]
        public string requestDateTime = "";
        [DataMember]
        public string requestId = "";
    }
}
