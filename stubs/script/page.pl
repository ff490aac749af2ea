# Stand-in for the site generator's page step (the generator's own scripts are not part of this
# project): writes the site's top page into its output folder tmp/www from the arguments that B0102
# passes, prints nothing and exits with 100, B0101's only success code.
use strict;
use File::Path qw(make_path);

my ($sys, $site_id, $mode, $cgi_path, $folder, $root, $ssl) = @ARGV;
my $dir = "${root}site/$folder/tmp/www";

make_path($dir);
open(my $page, '>', "$dir/index.html") or die "$dir/index.html: $!\n";
print $page "<html><body><h1>site $site_id</h1><p>mode $mode, ssl $ssl, cgi $cgi_path</p></body></html>\n";
close($page);
exit 100;
