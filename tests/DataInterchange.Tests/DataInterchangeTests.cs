using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Avro;
using Avro.File;
using Avro.Generic;
using Google.Protobuf;
using Seldon.Protos;
using Spotfire.Dxp.Data.Formats.Sbdf;
using STATISTICA;
using Statistica.Spotfire;
using StatisticaHost;
using Xunit;

namespace DataInterchange.Tests
{
    public class DataInterchangeTests : IDisposable
    {
        readonly ApplicationClass app = new ApplicationClass();
        readonly string dir = Path.Combine(Path.GetTempPath(), "DataInterchange.Tests." + Guid.NewGuid().ToString("N"));

        public DataInterchangeTests() => Directory.CreateDirectory(dir);

        public void Dispose() => Directory.Delete(dir, true);

        string TempFile(string name) => Path.Combine(dir, name);

        // Case names, a numeric and a text variable, missing data in both.
        Spreadsheet Sample(double last = 60)
        {
            var ss = (Spreadsheet)app.Spreadsheets.New("Sample");
            ss.SetSize(3, 3);
            ss.CaseNameLength = 8;
            ss[1] = "Height";
            ss[2] = "Name";
            ss.VariableSetTextType(2, 12);
            ss[3] = "Weight";
            object[,] cells = { { 1.5, "alpha", 70.25 }, { null, "beta", 81.5 }, { 3.25, null, last } };
            for (int c = 1; c <= 3; c++)
            {
                ss.set_CaseName(c, "case" + c);
                for (int v = 1; v <= 3; v++)
                    ss.set_Value(c, v, cells[c - 1, v - 1]);
            }
            ss.Header.Value = "Sample data";
            return ss;
        }

        static string[] Rows(_Spreadsheet ss, bool caseNames = true) =>
            Enumerable.Range(1, ss.NumberOfCases).Select(c => string.Join("|",
                (caseNames ? new[] { ss.get_CaseName(c) } : new string[0]).Concat(Enumerable.Range(1, ss.NumberOfVariables).Select(v =>
                    ss[v] + (ss.get_VariableType(v) == VariableType.scText ? ":text=" : "=") + (ss.get_MissingData(c, v) ? "." : ss.get_Text(c, v)))))).ToArray();

        [Fact]
        public void AvroExportAndImportKeepCellsTypesCaseNamesAndHeader()
        {
            string path = TempFile("s.avro");
            Spreadsheet original = Sample();
            Statistica.DataInterchange.Avro.Exporter.Export(original, path, true, true);
            Spreadsheet back = Statistica.DataInterchange.Avro.Importer.Import(app, path);
            Assert.Equal(Rows(original), Rows(back));
            Assert.Equal("Sample data", back.Header.Text);
            Assert.Equal(StatisticaHost.SpreadsheetClass.DefaultMissingData, back.get_VariableMissingData(1));
        }

        [Fact]
        public void AvroImportRefusesAFieldOfBytes()
        {
            string path = TempFile("bytes.avro");
            var schema = (RecordSchema)Schema.Parse("{\"type\":\"record\",\"name\":\"Blobs\",\"fields\":[{\"name\":\"Blob\",\"type\":\"bytes\"}]}");
            using (var writer = DataFileWriter<GenericRecord>.OpenWriter(new GenericWriter<GenericRecord>(schema), path))
            {
                var record = new GenericRecord(schema);
                record.Add("Blob", new byte[] { 1, 2 });
                writer.Append(record);
            }
            var e = Assert.Throws<Exception>(() => Statistica.DataInterchange.Avro.Importer.Import(app, path));
            Assert.StartsWith("Unsupported field type for field Blob", e.Message);
        }

        [Fact]
        public void AvroImportReadsAnEnumFieldAsText()
        {
            string path = TempFile("enum.avro");
            var schema = (RecordSchema)Schema.Parse("{\"type\":\"record\",\"name\":\"Paints\",\"fields\":[{\"name\":\"Color\",\"type\":{\"type\":\"enum\",\"name\":\"Colors\",\"symbols\":[\"red\",\"blue\"]}}]}");
            using (var writer = DataFileWriter<GenericRecord>.OpenWriter(new GenericWriter<GenericRecord>(schema), path))
            {
                foreach (string symbol in new[] { "red", "blue" })
                {
                    var record = new GenericRecord(schema);
                    record.Add("Color", new GenericEnum((EnumSchema)schema["Color"].Schema, symbol));
                    writer.Append(record);
                }
            }
            Spreadsheet ss = Statistica.DataInterchange.Avro.Importer.Import(app, path);
            Assert.Equal(new[] { "Color:text=red", "Color:text=blue" }, Rows(ss, false));
        }

        [Fact]
        public void AvroLogicalSchemaOfKindNullStandsOnTheNullPrimitive()
        {
            var schema = new Statistica.DataInterchange.Avro.SchemaBuilder.LogicalTypeSchema(Statistica.DataInterchange.Avro.SchemaBuilder.LogicalTypeSchema.LogicalSchemaType.Null);
            Assert.Equal(Statistica.DataInterchange.Avro.SchemaBuilder.Schema.SchemaType.Null, schema.Tag);
            Assert.Equal(Statistica.DataInterchange.Avro.SchemaBuilder.PrimitiveTypeSchema.PrimitiveSchemaType.Null, schema.PrimitiveType);
        }

        [Fact]
        public void SeldonExportAndImportKeepCellsAndTextColumns()
        {
            string path = TempFile("s.seldon");
            Spreadsheet original = Sample();
            Statistica.DataInterchange.Seldon.Exporter.Export(original, path, true);
            Spreadsheet back = Statistica.DataInterchange.Seldon.Importer.Import(app, path);
            Assert.Equal(Rows(original, false), Rows(back, false));
        }

        [Fact]
        public void SeldonImportReadsATfTensorAndRefusesComplexNumbers()
        {
            var tensor = new Tensorflow.TensorProto { Dtype = Tensorflow.DataType.DtInt32, TensorShape = new Tensorflow.TensorShapeProto() };
            tensor.TensorShape.Dim.Add(new Tensorflow.TensorShapeProto.Types.Dim { Size = 2 });
            tensor.TensorShape.Dim.Add(new Tensorflow.TensorShapeProto.Types.Dim { Size = 2 });
            tensor.IntVal.Add(new[] { 1, 2, 3, 4 });
            var message = new SeldonMessage { Data = new DefaultData { Tftensor = tensor } };
            message.Data.Names.Add(new[] { "a", "b" });
            Spreadsheet ss = Statistica.DataInterchange.Seldon.Importer.Import(app, new MemoryStream(message.ToByteArray()));
            Assert.Equal(new[] { "a=1|b=2", "a=3|b=4" }, Rows(ss, false));

            tensor.Dtype = Tensorflow.DataType.DtComplex64;
            var e = Assert.Throws<Exception>(() => Statistica.DataInterchange.Seldon.Importer.Import(app, new MemoryStream(message.ToByteArray())));
            Assert.Contains("Invalid tensor flow tensor data type", e.Message);
        }

        [Fact]
        public void SbdfExportAndImportKeepCellsCaseNamesAndHeader()
        {
            string path = TempFile("s.sbdf");
            Spreadsheet original = Sample();
            SBDF.Export(original, path, true, true, true);
            Spreadsheet back = SBDF.Import(app, path, true);
            Assert.Equal(Rows(original), Rows(back));
            Assert.Equal("Sample data", back.Header.Text);
        }

        [Fact]
        public void SbdfImportReadsATimeSpanAsDays()
        {
            var stream = new MemoryStream();
            var writer = new BinaryWriter(stream);
            SbdfFileHeader.WriteCurrentVersion(writer);
            var builder = new SbdfTableMetadataBuilder();
            builder.AddColumn(new SbdfColumnMetadata("Duration", SbdfValueType.TimeSpan));
            SbdfTableMetadata metadata = builder.Build();
            metadata.Write(writer);
            using (var table = new SbdfTableWriter(writer, metadata))
                table.AddValue(TimeSpan.FromHours(36));

            Spreadsheet ss = SBDF.Import(app, new MemoryStream(stream.ToArray()), false);
            Assert.Equal(1.5, ss.get_Value(1, 1));
        }

        [Fact]
        public void CompareSbdfTellsEqualFromDifferentFiles()
        {
            string a = TempFile("a.sbdf"), b = TempFile("b.sbdf"), c = TempFile("c.sbdf");
            SBDF.Export(Sample(), a);
            SBDF.Export(Sample(), b);
            SBDF.Export(Sample(last: 99), c);
            Assert.Equal("Compares the same", SBDF.CompareSBDF(a, b).Header.Text);
            _Spreadsheet different = SBDF.CompareSBDF(a, c);
            Assert.Equal("There are differences", different.Header.Text);
            Assert.Equal("Weight", different[4]);
            Assert.Equal("Double", different.get_VariableLongName(4));
        }

        static SpotfireLibraryServer.SpotfireLibraryServer StartServer()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new SpotfireLibraryServer.SpotfireLibraryServer(port, "statistica", "secret");
            server.Folders.Add("/Samples");
            return server;
        }

        [Fact]
        public void UploadFileSendsOneMegabyteChunksAfterAToken()
        {
            string path = TempFile("big.bin");
            byte[] content = new byte[2500000];
            new Random(1).NextBytes(content);
            File.WriteAllBytes(path, content);
            using (var server = StartServer())
            {
                Assert.True(new SpotfireUploader("/Samples/big", server.Url, "statistica", "secret").UploadFile(path));
                Assert.Equal(new[] { 1048576, 1048576, 402848 }, server.Chunks.Select(chunk => chunk.Length));
                Assert.Equal(content, server.Items["/Samples/big"].Content);
            }
        }

        [Fact]
        public void UploadSpreadsheetSendsItAsSbdf()
        {
            using (var server = StartServer())
            {
                Assert.True(new SpotfireUploader("/Samples/Sample", server.Url, "statistica", "secret").UploadSpreadsheet(Sample()));
                string path = TempFile("uploaded.sbdf");
                File.WriteAllBytes(path, server.Items["/Samples/Sample"].Content);
                Assert.Equal(Rows(Sample()), Rows(SBDF.Import(app, path, true)));
            }
        }

        [Fact]
        public void UploadWithAWrongSecretFailsAtTheToken()
        {
            using (var server = StartServer())
            {
                var e = Assert.Throws<SpotfireUploader.SpotfireUploaderException>(() => new SpotfireUploader("/Samples/x", server.Url, "statistica", "wrong").UploadFile(typeof(DataInterchangeTests).Assembly.Location));
                Assert.Contains("invalid_client", e.Message);
                Assert.Empty(server.Chunks);
            }
        }
    }
}
