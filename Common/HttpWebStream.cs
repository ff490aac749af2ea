/*
 * Sends a GET request without blocking and reports the outcome through a callback as a
 * ResultRequestState, a plain holder filled in once per request. SendRequest returns right after
 * starting the request. The callback runs when the response arrives, which can be on a thread
 * other than the caller's, so code that updates controls from it must marshal back to the UI
 * thread.
 */
using System;
using System.IO;
using System.Net;

namespace SHARP.Advance.Win.Common
{
    /// <summary>
    /// HTTPリクエストを非同期に送信するクラスです。
    /// </summary>
    public class HttpWebStream
    {
        /// <summary>
        /// リクエスト結果を受け取るデリゲート
        /// </summary>
        /// <param name="result">リクエスト結果</param>
        public delegate void ResultRequestDelegate(ResultRequestState result);

        /// <summary>
        /// GETリクエストを送信します。
        /// 応答（404などのエラー応答を含む）、またはサーバに接続できなかった結果をコールバックに通知します。
        /// </summary>
        /// <param name="url">URL</param>
        /// <param name="callback">結果通知先</param>
        public void SendRequest(string url, ResultRequestDelegate callback)
        {
            // A fresh state is created for each call. Its defaults (IsRequestComplete false,
            // StatusCode 0, empty body) are what the callback sees when nothing was received.
            ResultRequestState state = new ResultRequestState();

            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

                request.BeginGetResponse(delegate(IAsyncResult ar)
                {
                    try
                    {
                        using (HttpWebResponse response = (HttpWebResponse)request.EndGetResponse(ar))
                        using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                        {
                            // Only this path sets IsRequestComplete, so it is true exactly when a
                            // success response was read in full.
                            state.StatusCode = response.StatusCode;
                            state.RequestDataString = reader.ReadToEnd();
                            state.IsRequestComplete = true;
                        }
                    }
                    catch (WebException ex)
                    {
                        // エラー応答の場合はステータスコードのみ通知する
                        HttpWebResponse response = ex.Response as HttpWebResponse;
                        // An error response such as 404 sets StatusCode but leaves
                        // IsRequestComplete false and the body empty. A failure with no response
                        // at all, such as a refused connection, leaves StatusCode at 0.
                        if (response != null)
                        {
                            state.StatusCode = response.StatusCode;
                            response.Close();
                        }
                    }

                    callback(state);
                }, null);
            }
            catch (Exception)
            {
                // URLが不正な場合も、接続できなかった結果として通知する
                callback(state);
            }
        }
    }

    /// <summary>
    /// HTTPリクエストの結果を保持するクラスです。
    /// </summary>
    public class ResultRequestState
    {
        #region プロパティ
        /// <summary>
        /// 正常に応答を受信したか
        /// </summary>
        public bool IsRequestComplete
        {
            get { return isRequestComplete; }
            set { isRequestComplete = value; }
        }
        private bool isRequestComplete = false;

        /// <summary>
        /// HTTPステータスコード
        /// </summary>
        public HttpStatusCode StatusCode
        {
            get { return statusCode; }
            set { statusCode = value; }
        }
        private HttpStatusCode statusCode;

        /// <summary>
        /// 応答本文
        /// </summary>
        public string RequestDataString
        {
            get { return requestDataString; }
            set { requestDataString = value; }
        }
        private string requestDataString = string.Empty;
        #endregion
    }
}
