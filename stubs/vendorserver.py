# Stand-in for the maker's web server, on 127.0.0.1:8080 only:
# /ip.php answers the caller's address, any other path serves the file under stubs/www/.
import functools
import http.server
import os


class Handler(http.server.SimpleHTTPRequestHandler):
    def do_GET(self):
        if self.path.split("?")[0] == "/ip.php":
            body = self.client_address[0].encode()
            self.send_response(200)
            self.send_header("Content-Type", "text/plain")
            self.send_header("Content-Length", str(len(body)))
            self.end_headers()
            self.wfile.write(body)
        else:
            super().do_GET()


www = os.path.join(os.path.dirname(os.path.abspath(__file__)), "www")
http.server.ThreadingHTTPServer(("127.0.0.1", 8080), functools.partial(Handler, directory=www)).serve_forever()
