// Stand-in for Aliyun's OSS SDK: the endpoint is a local folder, each bucket a folder in it, each object a file at its key.
using System.IO;

namespace Aliyun.OSS
{
    public class OssClient
    {
        private string _endpoint;

        public OssClient(string endpoint, string accessKeyId, string accessKeySecret)
        {
            _endpoint = endpoint;
        }

        public void PutObject(string bucketName, string key, string fileToUpload)
        {
            var path = Path.Combine(_endpoint, bucketName, key);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.Copy(fileToUpload, path, true);
        }

        public OssObject GetObject(string bucketName, string key)
        {
            return new OssObject { Content = File.OpenRead(Path.Combine(_endpoint, bucketName, key)) };
        }
    }

    public class OssObject
    {
        public Stream Content { get; set; }
    }
}
