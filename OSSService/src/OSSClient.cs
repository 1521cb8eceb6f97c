/*
 * Wraps an Aliyun OSS client bound to a single bucket, chosen at construction, to upload a local
 * file to an object key and download an object to a local file. Neither operation lets exceptions
 * escape: upload returns false with the exception message, while download returns only false.
 */
using System;
using System.IO;
using Aliyun.OSS;

namespace OSSService
{
    public class OSSClient
    {
        private OssClient _client;
        private string _bucketName;

        public OSSClient(string endpoint, string accessKeyId, string accessKeySecret, string bucketName)
        {
            _client = new OssClient(endpoint, accessKeyId, accessKeySecret);
            _bucketName = bucketName;
        }

        public (bool Success, string Message) UploadFile(string objectKey, string filePath)
        {
            try
            {
                _client.PutObject(_bucketName, objectKey, filePath);
                return (true, "Success");
            }
            catch (Exception ex)
            {
                return (false, ex.Message);
            }
        }

        public bool DownloadFile(string objectKey, string filePath)
        {
            try
            {
                // File.Create truncates or replaces any existing file at filePath before the
                // object's bytes are copied in.
                using (var stream = _client.GetObject(_bucketName, objectKey).Content)
                using (var fileStream = File.Create(filePath))
                {
                    int bufferSize = 4096;
                    byte[] buffer = new byte[bufferSize];
                    int bytesRead;
                    do
                    {
                        // The last Read returns 0, so the following Write copies nothing and the
                        // loop then ends.
                        bytesRead = stream.Read(buffer, 0, bufferSize);
                        fileStream.Write(buffer, 0, bytesRead);
                    } while (bytesRead > 0);
                }
                return true;
            }
            catch (Exception)
            {
                // The exception detail is discarded, so callers cannot tell a missing object from
                // a local file error.
                return false;
            }
        }
    }
}
