// Stand-in for the program's server: the one SOAP 1.1 endpoint behind all nine services and the
// update service, driven by the service contracts of CupClient and PELLERIX.
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Text;
using System.Text.Json;
using System.Xml;

namespace CupServer
{
    public static class Soap
    {
        private const string Ns = "http://tempuri.org/";
        private const string Envelope = "http://schemas.xmlsoap.org/soap/envelope/";

        /// <summary>
        /// Every operation of the contracts by its SOAPAction. The Task forms share the action of
        /// their synchronous twin and are left out.
        /// </summary>
        private static readonly Dictionary<string, MethodInfo> Operations =
            new[] { typeof(CupClient.Client).Assembly, typeof(UpdateService2.UpdateService).Assembly }
            .SelectMany(a => a.GetTypes())
            .Where(t => t.IsInterface && t.IsDefined(typeof(ServiceContractAttribute)))
            .SelectMany(t => t.GetMethods())
            .Where(m => !typeof(Task).IsAssignableFrom(m.ReturnType))
            .ToDictionary(m => m.GetCustomAttribute<OperationContractAttribute>().Action);

        private static readonly JsonSerializerOptions JsonOptions = new() { ReadCommentHandling = JsonCommentHandling.Skip };

        /// <summary>
        /// Reads the wrapped request &lt;Op xmlns="http://tempuri.org/"&gt;&lt;req&gt;…&lt;/req&gt;&lt;/Op&gt;
        /// and answers &lt;OpResponse&gt;&lt;OpResult&gt;…&lt;/OpResult&gt;&lt;/OpResponse&gt;, both
        /// with DataContractSerializer over the contract's types.
        /// </summary>
        public static async Task Handle(HttpContext ctx, Services services, string productsFile)
        {
            if (!Operations.TryGetValue(ctx.Request.Headers["SOAPAction"].ToString().Trim('"'), out var op))
            {
                ctx.Response.StatusCode = 404;
                return;
            }
            var body = new MemoryStream();
            await ctx.Request.Body.CopyToAsync(body);
            body.Position = 0;
            var args = new List<object>();
            using (var reader = XmlReader.Create(body))
            {
                reader.ReadToFollowing(op.Name, Ns);
                reader.Read();
                foreach (var p in op.GetParameters())
                {
                    reader.MoveToContent();
                    args.Add(new DataContractSerializer(p.ParameterType, p.Name, Ns).ReadObject(reader));
                }
            }

            var answer = new MemoryStream();
            lock (services)
            {
                var result = op.DeclaringType == typeof(UpdateService2.UpdateService)
                    ? GetUpdate(productsFile, (string)args[0], ctx.Request.Scheme + "://" + ctx.Request.Host)
                    : services.Call(op.Name, args[0], op.ReturnType);
                using var writer = XmlWriter.Create(answer, new XmlWriterSettings { Encoding = new UTF8Encoding(false), OmitXmlDeclaration = true });
                writer.WriteStartElement("s", "Envelope", Envelope);
                writer.WriteStartElement("s", "Body", Envelope);
                writer.WriteStartElement(op.Name + "Response", Ns);
                new DataContractSerializer(op.ReturnType, op.Name + "Result", Ns).WriteObject(writer, result);
            }
            ctx.Response.ContentType = "text/xml; charset=utf-8";
            await ctx.Response.Body.WriteAsync(answer.ToArray());
        }

        /// <summary>
        /// The product of that guid from the data file, its addresses made absolute on this server;
        /// null for an unknown guid.
        /// </summary>
        private static UpdateService2.UpdateProduct GetUpdate(string productsFile, string guid, string server)
        {
            var products = JsonSerializer.Deserialize<Dictionary<string, UpdateService2.UpdateProduct>>(
                File.ReadAllText(productsFile).Replace("{server}", server), JsonOptions);
            return products.GetValueOrDefault(guid ?? "");
        }
    }
}
